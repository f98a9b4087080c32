namespace CYLEBEX.SharePoint.Resources {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CYLEBEX.SharePoint.Resources.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string String_Errors_CorrectFileNodes {
            get {
                return ResourceManager.GetString("String_Errors_CorrectFileNodes", resourceCulture);
            }
        }
        
        internal static string String_Errors_TargetSolutionFileNotFound {
            get {
                return ResourceManager.GetString("String_Errors_TargetSolutionFileNotFound", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_BuildingSourceModel {
            get {
                return ResourceManager.GetString("String_LogMessages_BuildingSourceModel", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ClassFilesNotMoved {
            get {
                return ResourceManager.GetString("String_LogMessages_ClassFilesNotMoved", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_FeaturesMapped {
            get {
                return ResourceManager.GetString("String_LogMessages_FeaturesMapped", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ImportCompleteSuccess {
            get {
                return ResourceManager.GetString("String_LogMessages_ImportCompleteSuccess", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ImportingFeature {
            get {
                return ResourceManager.GetString("String_LogMessages_ImportingFeature", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_MappingTarget {
            get {
                return ResourceManager.GetString("String_LogMessages_MappingTarget", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ProjectCompleted {
            get {
                return ResourceManager.GetString("String_LogMessages_ProjectCompleted", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ProjectNotCompleted {
            get {
                return ResourceManager.GetString("String_LogMessages_ProjectNotCompleted", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ProjectStart {
            get {
                return ResourceManager.GetString("String_LogMessages_ProjectStart", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_SafeControlEntries {
            get {
                return ResourceManager.GetString("String_LogMessages_SafeControlEntries", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_SplitElementToUniqueFolder {
            get {
                return ResourceManager.GetString("String_LogMessages_SplitElementToUniqueFolder", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_SplitSharePointItemFromElement {
            get {
                return ResourceManager.GetString("String_LogMessages_SplitSharePointItemFromElement", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_ThemeCodeUpdate {
            get {
                return ResourceManager.GetString("String_LogMessages_ThemeCodeUpdate", resourceCulture);
            }
        }
        
        internal static string String_LogMessages_UpdateReferenceVersion {
            get {
                return ResourceManager.GetString("String_LogMessages_UpdateReferenceVersion", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_FileNotFound {
            get {
                return ResourceManager.GetString("Strings_CommandLine_FileNotFound", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_InvalidSourceCS {
            get {
                return ResourceManager.GetString("Strings_CommandLine_InvalidSourceCS", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_InvalidSourceVB {
            get {
                return ResourceManager.GetString("Strings_CommandLine_InvalidSourceVB", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_NotBuilt {
            get {
                return ResourceManager.GetString("Strings_CommandLine_NotBuilt", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_NotVSeWSSProject {
            get {
                return ResourceManager.GetString("Strings_CommandLine_NotVSeWSSProject", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_NotVSeWSSSolution {
            get {
                return ResourceManager.GetString("Strings_CommandLine_NotVSeWSSSolution", resourceCulture);
            }
        }
        
        internal static string Strings_CommandLine_SolutionNotPackaged {
            get {
                return ResourceManager.GetString("Strings_CommandLine_SolutionNotPackaged", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddClassFile {
            get {
                return ResourceManager.GetString("Strings_Errors_AddClassFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddProjectFile {
            get {
                return ResourceManager.GetString("Strings_Errors_AddProjectFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddProjectReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddProjectReference", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddReference", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddSafeControlToCustomAssembly {
            get {
                return ResourceManager.GetString("Strings_Errors_AddSafeControlToCustomAssembly", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddServiceReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddServiceReference", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddSNKFile {
            get {
                return ResourceManager.GetString("Strings_Errors_AddSNKFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddSPIToFeature {
            get {
                return ResourceManager.GetString("Strings_Errors_AddSPIToFeature", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_AddWebReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddWebReference", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CannotFindLCID {
            get {
                return ResourceManager.GetString("Strings_Errors_CannotFindLCID", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CannotFindSiteElementsManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CannotFindSiteElementsManifest", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptBuildConfiguration {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptBuildConfiguration", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionElementManifestInvalidXML {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionElementManifestInvalidXML", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionFeatureElementManifestIdConflict {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionFeatureElementManifestIdConflict", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionFeatureManifestInvalidXML {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionFeatureManifestInvalidXML", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingElementId {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingElementId", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingExpectedElementManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingExpectedElementManifest", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingExpectedFeatureManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingExpectedFeatureManifest", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingFeatureId {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingFeatureId", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingFeatureNode {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingFeatureNode", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingRootFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingRootFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingSchemaFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingSchemaFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingSolutionNode {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingSolutionNode", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionMissingTemplateFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingTemplateFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionNumberOfFeaturesMismatch {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionNumberOfFeaturesMismatch", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionOrphanedFeatureReceiverClass {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionOrphanedFeatureReceiverClass", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionSchemaFileInvalidXML {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionSchemaFileInvalidXML", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionWSPElementNotExist {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionWSPElementNotExist", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CorruptSolutionWspMapperSolutionManifestInconsistency {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionWspMapperSolutionManifestInconsistency", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateCustomAssembly {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateCustomAssembly", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateElementManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateElementManifest", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateFeature {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateFeature", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateMappedFolder {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateMappedFolder", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateProjectItemFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateProjectItemFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateSPI {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateSPI", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_CreateSPISafeControl {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateSPISafeControl", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapAdditionalAssembly {
            get {
                return ResourceManager.GetString("Strings_Errors_MapAdditionalAssembly", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapAspxAscxFile {
            get {
                return ResourceManager.GetString("Strings_Errors_MapAspxAscxFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapElement {
            get {
                return ResourceManager.GetString("Strings_Errors_MapElement", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapFeature {
            get {
                return ResourceManager.GetString("Strings_Errors_MapFeature", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapPackageTemplate {
            get {
                return ResourceManager.GetString("Strings_Errors_MapPackageTemplate", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapRootFiles {
            get {
                return ResourceManager.GetString("Strings_Errors_MapRootFiles", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapSiteDefinition {
            get {
                return ResourceManager.GetString("Strings_Errors_MapSiteDefinition", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MapTemplateFiles {
            get {
                return ResourceManager.GetString("Strings_Errors_MapTemplateFiles", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MigrateProjectItem {
            get {
                return ResourceManager.GetString("Strings_Errors_MigrateProjectItem", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_MissingManifestOrSolutionXml {
            get {
                return ResourceManager.GetString("Strings_Errors_MissingManifestOrSolutionXml", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ModelGetAscx {
            get {
                return ResourceManager.GetString("Strings_Errors_ModelGetAscx", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ModelGetAspx {
            get {
                return ResourceManager.GetString("Strings_Errors_ModelGetAspx", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ModelGetMaster {
            get {
                return ResourceManager.GetString("Strings_Errors_ModelGetMaster", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ObtainSiteDefinitionId {
            get {
                return ResourceManager.GetString("Strings_Errors_ObtainSiteDefinitionId", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ObtainSiteElementsId {
            get {
                return ResourceManager.GetString("Strings_Errors_ObtainSiteElementsId", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_PackageMapperGetNonMappedManifestElements {
            get {
                return ResourceManager.GetString("Strings_Errors_PackageMapperGetNonMappedManifestElements", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_PackageTemplateFileUpdate {
            get {
                return ResourceManager.GetString("Strings_Errors_PackageTemplateFileUpdate", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ParseWSPMappingFile {
            get {
                return ResourceManager.GetString("Strings_Errors_ParseWSPMappingFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ProcessSiteDefinitionListInstance {
            get {
                return ResourceManager.GetString("Strings_Errors_ProcessSiteDefinitionListInstance", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ProcessSiteDefinitionModule {
            get {
                return ResourceManager.GetString("Strings_Errors_ProcessSiteDefinitionModule", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_ReferenceProjectItem {
            get {
                return ResourceManager.GetString("Strings_Errors_ReferenceProjectItem", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_SetAssemblyVersion {
            get {
                return ResourceManager.GetString("Strings_Errors_SetAssemblyVersion", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_SetFieldControlClassReference {
            get {
                return ResourceManager.GetString("Strings_Errors_SetFieldControlClassReference", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_SetListInstanceFeatureId {
            get {
                return ResourceManager.GetString("Strings_Errors_SetListInstanceFeatureId", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_SetListInstanceTemplateTypes {
            get {
                return ResourceManager.GetString("Strings_Errors_SetListInstanceTemplateTypes", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_SetWebPartTypeName {
            get {
                return ResourceManager.GetString("Strings_Errors_SetWebPartTypeName", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_UpdateAspxAscxFile {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateAspxAscxFile", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_UpdateElementManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateElementManifest", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_UpdateFieldType {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateFieldType", resourceCulture);
            }
        }
        
        internal static string Strings_Errors_UpdateWebPart {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateWebPart", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_IdentifyAssemblyFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyAssemblyFile", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_IdentifyAssociatedClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyAssociatedClass", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_IdentifyHardCodedReceiverClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyHardCodedReceiverClass", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_IdentifyHardCodedReceiverClassExternalAssembly {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyHardCodedReceiverClassExternalAssembly", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_IdentifyReceiverClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyReceiverClass", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_IdentifySiteProvisioningClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifySiteProvisioningClass", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_MoveProjectRootElementManifest {
            get {
                return ResourceManager.GetString("Strings_LogModel_MoveProjectRootElementManifest", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseAssemblies {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseAssemblies", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseAssembly {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseAssembly", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseElement {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElement", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseElementFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElementFile", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseElementManifest {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElementManifest", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseElements {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElements", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseFeature {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseFeature", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseFeatures {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseFeatures", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseRootFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseRootFile", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseSafeControl {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSafeControl", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseSiteDefinition {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSiteDefinition", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseSiteDefinitions {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSiteDefinitions", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseSiteDefinitionSchema {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSiteDefinitionSchema", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseTemplateAndRootFiles {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseTemplateAndRootFiles", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseTemplateFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseTemplateFile", resourceCulture);
            }
        }
        
        internal static string Strings_LogModel_ParseWebTempFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseWebTempFile", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_CancelButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_CancelButton", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentHeadline {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentHeadline", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentLabelFullTrust {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLabelFullTrust", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentLabelHelp {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLabelHelp", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentLabelUserSolution {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLabelUserSolution", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentLocalSiteQuestion {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLocalSiteQuestion", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentRadioFullTrust {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentRadioFullTrust", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentRadioUserSolution {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentRadioUserSolution", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentTrustLevelQuestion {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentTrustLevelQuestion", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_DeploymentValidateButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentValidateButton", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_FinishButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_FinishButton", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_SourceBrowseButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_SourceBrowseButton", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_VSeWSSImportSourceCaptionLabel {
            get {
                return ResourceManager.GetString("Strings_Wizard_VSeWSSImportSourceCaptionLabel", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_VSeWSSImportSourceHeadline {
            get {
                return ResourceManager.GetString("Strings_Wizard_VSeWSSImportSourceHeadline", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_VSeWSSImportSourcePathLabel {
            get {
                return ResourceManager.GetString("Strings_Wizard_VSeWSSImportSourcePathLabel", resourceCulture);
            }
        }
        
        internal static string Strings_Wizard_WizardTitle {
            get {
                return ResourceManager.GetString("Strings_Wizard_WizardTitle", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResouces_VSeWSSImportEmptyProjectName {
            get {
                return ResourceManager.GetString("Strings_WizardResouces_VSeWSSImportEmptyProjectName", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_NoSharePointCaption {
            get {
                return ResourceManager.GetString("Strings_WizardResources_NoSharePointCaption", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_NoSharePointMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_NoSharePointMessage", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_NotValid {
            get {
                return ResourceManager.GetString("Strings_WizardResources_NotValid", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_ValidationErrorCaption {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidationErrorCaption", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_ValidationErrorMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidationErrorMessage", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_ValidSiteUrlCaption {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidSiteUrlCaption", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_ValidSiteUrlMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidSiteUrlMessage", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_VSeWSSImportUnableToReadProject {
            get {
                return ResourceManager.GetString("Strings_WizardResources_VSeWSSImportUnableToReadProject", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_WizardCancelledMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_WizardCancelledMessage", resourceCulture);
            }
        }
        
        internal static string Strings_WizardResources_WizardMustBeItem {
            get {
                return ResourceManager.GetString("Strings_WizardResources_WizardMustBeItem", resourceCulture);
            }
        }
    }
}

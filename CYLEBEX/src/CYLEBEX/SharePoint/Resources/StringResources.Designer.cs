namespace CYLEBEX.SharePoint.Resources {
    /// <summary>
    ///  Strongly typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResources() {
        }

        /// <summary>
        ///  Returns the cached ResourceManager instance used by this class.
        /// </summary>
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

        /// <summary>
        ///  Overrides the current thread's CurrentUICulture property for all
        ///  resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not move files directly in SharePoint Mapped Folders. Moving files into/out of {0} will not be reflected in the assembly element manifests built by Wspbuilder..
        /// </summary>
        internal static string String_Errors_CorrectFileNodes {
            get {
                return ResourceManager.GetString("String_Errors_CorrectFileNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapSharePointItems] - Unable to locate solution file for solution {0}..
        /// </summary>
        internal static string String_Errors_TargetSolutionFileNotFound {
            get {
                return ResourceManager.GetString("String_Errors_TargetSolutionFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Building source model..
        /// </summary>
        internal static string String_LogMessages_BuildingSourceModel {
            get {
                return ResourceManager.GetString("String_LogMessages_BuildingSourceModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateProjectClassFile] - Files with the extension {0} could not be queried by the VS API and were not moved..
        /// </summary>
        internal static string String_LogMessages_ClassFilesNotMoved {
            get {
                return ResourceManager.GetString("String_LogMessages_ClassFilesNotMoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapMappedFeatures] - Mapped Features..
        /// </summary>
        internal static string String_LogMessages_FeaturesMapped {
            get {
                return ResourceManager.GetString("String_LogMessages_FeaturesMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import completed successfully..
        /// </summary>
        internal static string String_LogMessages_ImportCompleteSuccess {
            get {
                return ResourceManager.GetString("String_LogMessages_ImportCompleteSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing SharePoint feature ID {0} located at: {1}..
        /// </summary>
        internal static string String_LogMessages_ImportingFeature {
            get {
                return ResourceManager.GetString("String_LogMessages_ImportingFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping - {0}..
        /// </summary>
        internal static string String_LogMessages_MappingTarget {
            get {
                return ResourceManager.GetString("String_LogMessages_MappingTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [{1}] - SharePoint project item mapping completed for {0} in {2} seconds..
        /// </summary>
        internal static string String_LogMessages_ProjectCompleted {
            get {
                return ResourceManager.GetString("String_LogMessages_ProjectCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [{0}] - SharePoint project item mapping operation could not be completed..
        /// </summary>
        internal static string String_LogMessages_ProjectNotCompleted {
            get {
                return ResourceManager.GetString("String_LogMessages_ProjectNotCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [{1}] - SharePoint Project item mapping begun for {0}..
        /// </summary>
        internal static string String_LogMessages_ProjectStart {
            get {
                return ResourceManager.GetString("String_LogMessages_ProjectStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateSharePointItem] - Added custom code safe control entries for {0}..
        /// </summary>
        internal static string String_LogMessages_SafeControlEntries {
            get {
                return ResourceManager.GetString("String_LogMessages_SafeControlEntries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SplitItemToUniqueFolder] - Split element {0} into unique folder for path  {1}..
        /// </summary>
        internal static string String_LogMessages_SplitElementToUniqueFolder {
            get {
                return ResourceManager.GetString("String_LogMessages_SplitElementToUniqueFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SplitItemFromElement] - Split element {0} into a new element {1}..
        /// </summary>
        internal static string String_LogMessages_SplitSharePointItemFromElement {
            get {
                return ResourceManager.GetString("String_LogMessages_SplitSharePointItemFromElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateProjectCode] - Finished theme code update for {0}..
        /// </summary>
        internal static string String_LogMessages_ThemeCodeUpdate {
            get {
                return ResourceManager.GetString("String_LogMessages_ThemeCodeUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating reference version number..
        /// </summary>
        internal static string String_LogMessages_UpdateReferenceVersion {
            get {
                return ResourceManager.GetString("String_LogMessages_UpdateReferenceVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - File not found!.
        /// </summary>
        internal static string Strings_CommandLine_FileNotFound {
            get {
                return ResourceManager.GetString("Strings_CommandLine_FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - Invalid source code file, not a valid VS project file or language does not match expectation.
        /// </summary>
        internal static string Strings_CommandLine_InvalidSourceCS {
            get {
                return ResourceManager.GetString("Strings_CommandLine_InvalidSourceCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - Invalid source code file, not a valid VS project file or language does not match expectation.
        /// </summary>
        internal static string Strings_CommandLine_InvalidSourceVB {
            get {
                return ResourceManager.GetString("Strings_CommandLine_InvalidSourceVB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project is not a properly built SharePoint project. Please verify that {0} is not empty..
        /// </summary>
        internal static string Strings_CommandLine_NotBuilt {
            get {
                return ResourceManager.GetString("Strings_CommandLine_NotBuilt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project is not a VSeWSS 1.3 generated project..
        /// </summary>
        internal static string Strings_CommandLine_NotVSeWSSProject {
            get {
                return ResourceManager.GetString("Strings_CommandLine_NotVSeWSSProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solution is not a VSeWSS 1.3 generated solution..
        /// </summary>
        internal static string Strings_CommandLine_NotVSeWSSSolution {
            get {
                return ResourceManager.GetString("Strings_CommandLine_NotVSeWSSSolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solution has not been packaged as an SPSolution. Please verify that {0} is not empty..
        /// </summary>
        internal static string Strings_CommandLine_SolutionNotPackaged {
            get {
                return ResourceManager.GetString("Strings_CommandLine_SolutionNotPackaged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateProjectClassFile] - Unable to create VS code file for {0}..
        /// </summary>
        internal static string Strings_Errors_AddClassFile {
            get {
                return ResourceManager.GetString("Strings_Errors_AddClassFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapPackageTemplateFile] - Unable to create VS project item {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_AddProjectFile {
            get {
                return ResourceManager.GetString("Strings_Errors_AddProjectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [AddReference] - Unable to create reference of {0} to project {1}: {2}..
        /// </summary>
        internal static string Strings_Errors_AddProjectReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddProjectReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [AddReference] - Unable to create reference of {0} for project {1}: {2}. Please add reference manually..
        /// </summary>
        internal static string Strings_Errors_AddReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateSPISafeControl] - Unable to add safe control entries to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_AddSafeControlToCustomAssembly {
            get {
                return ResourceManager.GetString("Strings_Errors_AddSafeControlToCustomAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [AddServiceReference] - Unable to create {0} service reference on project {1}: {2}..
        /// </summary>
        internal static string Strings_Errors_AddServiceReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddServiceReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapProjectSNKFile] - Unable to add key file to {0}..
        /// </summary>
        internal static string Strings_Errors_AddSNKFile {
            get {
                return ResourceManager.GetString("Strings_Errors_AddSNKFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateSPI] - Unable to add new item for {0} to feature {1}: {2}..
        /// </summary>
        internal static string Strings_Errors_AddSPIToFeature {
            get {
                return ResourceManager.GetString("Strings_Errors_AddSPIToFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [AddWebReference] - Unable to create web reference {0} to project {1}: {2}..
        /// </summary>
        internal static string Strings_Errors_AddWebReference {
            get {
                return ResourceManager.GetString("Strings_Errors_AddWebReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find the LCID to which the site instance refers. CYLEBEX will fall back to using the Web.Culture setting.
        /// </summary>
        internal static string Strings_Errors_CannotFindLCID {
            get {
                return ResourceManager.GetString("Strings_Errors_CannotFindLCID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ObtainSiteDefinitionId] - Unable to locate site elements manifest..
        /// </summary>
        internal static string Strings_Errors_CannotFindSiteElementsManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CannotFindSiteElementsManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateOrUpdateBuildProperties] - Unable to create or update build configuration appropriately: {0}. Properties of the WSP file might not be up to date..
        /// </summary>
        internal static string Strings_Errors_CorruptBuildConfiguration {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptBuildConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Element manifest xml file at {0} has invalid xml. Please check if the file is not corrupt..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionElementManifestInvalidXML {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionElementManifestInvalidXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Element manifest file {0} has the same GUID ({1}) as the Feature sourced from directory at {2}. Cannot create logical model object..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionFeatureElementManifestIdConflict {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionFeatureElementManifestIdConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Feature manifest xml file at {0} has invalid xml. Please check if the file is not corrupt..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionFeatureManifestInvalidXML {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionFeatureManifestInvalidXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Element manifest xml file at {0} found missing ID attribute on the root element. Cannot set GUID for element manifest..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingElementId {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingElementId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - The solution file expects an element {0} that does not exist at that location: {1}..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingExpectedElementManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingExpectedElementManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - The solution file expects a Feature manifest at {0}. Extra Features present will be ignored..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingExpectedFeatureManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingExpectedFeatureManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Feature manifest xml file at {0} found missing ID attribute on the root element. Cannot set GUID for Feature..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingFeatureId {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingFeatureId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - The solution file expects a Feature node to exist at the location: {0}. Invalid Solution manifest file..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingFeatureNode {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingFeatureNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Cannot locate {0} at location {1}..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingRootFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingRootFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - The solution file expects a schema file that does not exist: {0}..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingSchemaFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingSchemaFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Solution nodes not present in {0}. Cannot create relationship between feature manifest and solution..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingSolutionNode {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingSolutionNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Package Template File for solution is missing from {0}. The solution seems to be configured to place the file in {1}. Please place the file there and try again..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionMissingTemplateFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionMissingTemplateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - The number of Feature nodes ({0}) in the solution manifest does not match the actual number of Features found ({1}). Please verify Solution manifest file to check if all Features are set..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionNumberOfFeaturesMismatch {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionNumberOfFeaturesMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Class file at {0} is the assigned receiver class for Feature {1} but the XML attribute listing the receiver class was not found. This can lead to discrepancy in the logical model..
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionOrphanedFeatureReceiverClass {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionOrphanedFeatureReceiverClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Schema xml file at {0} has invalid xml. Please check if the file is not corrupt. File at Location: {1}.
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionSchemaFileInvalidXML {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionSchemaFileInvalidXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Element manifest file {0} not found at location {1}.
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionWSPElementNotExist {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionWSPElementNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Manifest file mapping resulted in inconsistency: {0}.
        /// </summary>
        internal static string Strings_Errors_CorruptSolutionWspMapperSolutionManifestInconsistency {
            get {
                return ResourceManager.GetString("Strings_Errors_CorruptSolutionWspMapperSolutionManifestInconsistency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateCustomAssembly] - Unable to create custom assembly containing class {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_CreateCustomAssembly {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateCustomAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateElementManifest] - Unable to create mapped folder for element manifest {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_CreateElementManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateElementManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateFeature] - Unable to create mapped folder for Feature {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_CreateFeature {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapSharePointMappedFolders] - Unable to create mapped folder {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_CreateMappedFolder {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateMappedFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapPackageTemplateFile] - Unable to create VS project item {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_CreateProjectItemFile {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateProjectItemFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateSPI] - Unable to create SPI {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_CreateSPI {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateSPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateSPISafeControl] - Unable to create SPI safe control entry: {0}..
        /// </summary>
        internal static string Strings_Errors_CreateSPISafeControl {
            get {
                return ResourceManager.GetString("Strings_Errors_CreateSPISafeControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapNonMappedManifestElements] - Unable to map element {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapAdditionalAssembly {
            get {
                return ResourceManager.GetString("Strings_Errors_MapAdditionalAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapNonMappedFolders] - Unable to map aspx/ascx file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapAspxAscxFile {
            get {
                return ResourceManager.GetString("Strings_Errors_MapAspxAscxFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapNonMappedManifestElements] - Unable to map element {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapElement {
            get {
                return ResourceManager.GetString("Strings_Errors_MapElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapNonMappedFeatures] - Unable to map Feature {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapFeature {
            get {
                return ResourceManager.GetString("Strings_Errors_MapFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapPackageTemplateFile] - Unable to map package template file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapPackageTemplate {
            get {
                return ResourceManager.GetString("Strings_Errors_MapPackageTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapRootFiles] - Unable to map root file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapRootFiles {
            get {
                return ResourceManager.GetString("Strings_Errors_MapRootFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapSiteDefinition] - Unable to map site definition file at Location:{0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapSiteDefinition {
            get {
                return ResourceManager.GetString("Strings_Errors_MapSiteDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapTemplateFiles] - Unable to map Template file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MapTemplateFiles {
            get {
                return ResourceManager.GetString("Strings_Errors_MapTemplateFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapPackageTemplateFile] - Unable to migrate project file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_MigrateProjectItem {
            get {
                return ResourceManager.GetString("Strings_Errors_MigrateProjectItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Both solution.xml and manifest.xml for the solution were not found in the source path provided: {0}. Import operation cannot continue..
        /// </summary>
        internal static string Strings_Errors_MissingManifestOrSolutionXml {
            get {
                return ResourceManager.GetString("Strings_Errors_MissingManifestOrSolutionXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Unable to make Ascx object model of {0}: {1}.
        /// </summary>
        internal static string Strings_Errors_ModelGetAscx {
            get {
                return ResourceManager.GetString("Strings_Errors_ModelGetAscx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Unable to make Aspx object model of {0}: {1}.
        /// </summary>
        internal static string Strings_Errors_ModelGetAspx {
            get {
                return ResourceManager.GetString("Strings_Errors_ModelGetAspx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Unable to make Master object model of {0}: {1}.
        /// </summary>
        internal static string Strings_Errors_ModelGetMaster {
            get {
                return ResourceManager.GetString("Strings_Errors_ModelGetMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ObtainSiteDefinitionId] - Unable to obtain site definition ID for template {0}, setting to default: {1}..
        /// </summary>
        internal static string Strings_Errors_ObtainSiteDefinitionId {
            get {
                return ResourceManager.GetString("Strings_Errors_ObtainSiteDefinitionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ObtainSiteElementsId] - Unable to obtain site elements ID for web template, setting value to default: {0}..
        /// </summary>
        internal static string Strings_Errors_ObtainSiteElementsId {
            get {
                return ResourceManager.GetString("Strings_Errors_ObtainSiteElementsId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [PackageMapper] - Cannot verify if manifest file at Location {0} exists in directory {1}. Please verify file has been mapped or placed in the expected directory..
        /// </summary>
        internal static string Strings_Errors_PackageMapperGetNonMappedManifestElements {
            get {
                return ResourceManager.GetString("Strings_Errors_PackageMapperGetNonMappedManifestElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateProjectPackageTemplateFile] - Unable to update Package template file {0}: {1}.
        /// </summary>
        internal static string Strings_Errors_PackageTemplateFileUpdate {
            get {
                return ResourceManager.GetString("Strings_Errors_PackageTemplateFileUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [MapSharePointItems] - Unable to parse and deserialize WSPMappingFile in file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_ParseWSPMappingFile {
            get {
                return ResourceManager.GetString("Strings_Errors_ParseWSPMappingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ProcessSiteDefinitionListInstance] - Unable to process List Instance element from site definition {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_ProcessSiteDefinitionListInstance {
            get {
                return ResourceManager.GetString("Strings_Errors_ProcessSiteDefinitionListInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ProcessSiteDefinitionModules] - Unable to process Module {0} from site definition {1}: {2}.
        /// </summary>
        internal static string Strings_Errors_ProcessSiteDefinitionModule {
            get {
                return ResourceManager.GetString("Strings_Errors_ProcessSiteDefinitionModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [ReferenceProjectItem] - Unable to properly add reference for {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_ReferenceProjectItem {
            get {
                return ResourceManager.GetString("Strings_Errors_ReferenceProjectItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateProjectCode] - Unable to set assembly version to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_SetAssemblyVersion {
            get {
                return ResourceManager.GetString("Strings_Errors_SetAssemblyVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateProjectCode] - Unable to update ClassResourcePath to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_SetFieldControlClassReference {
            get {
                return ResourceManager.GetString("Strings_Errors_SetFieldControlClassReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SetListInstanceFeatureId] - Unable to change List Instance feature ID to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_SetListInstanceFeatureId {
            get {
                return ResourceManager.GetString("Strings_Errors_SetListInstanceFeatureId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateTemplateTypeReference] - Unable to update List Instance template type to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_SetListInstanceTemplateTypes {
            get {
                return ResourceManager.GetString("Strings_Errors_SetListInstanceTemplateTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [FeatureReceivers] - Unable to update TypeName of receiver class to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_SetWebPartTypeName {
            get {
                return ResourceManager.GetString("Strings_Errors_SetWebPartTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateAspxAscxFile] - Unable to modify aspx/ascx file {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_UpdateAspxAscxFile {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateAspxAscxFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateElementManifest] - Unable to update element manifest {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_UpdateElementManifest {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateElementManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateFieldType] - Unable to modify field type XML item to {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_UpdateFieldType {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateFieldType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [UpdateWebPart] - Unable to modify webpart XML item of {0}: {1}..
        /// </summary>
        internal static string Strings_Errors_UpdateWebPart {
            get {
                return ResourceManager.GetString("Strings_Errors_UpdateWebPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying assembly file for element {0}..
        /// </summary>
        internal static string Strings_LogModel_IdentifyAssemblyFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyAssemblyFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying class file associated with element {0}..
        /// </summary>
        internal static string Strings_LogModel_IdentifyAssociatedClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyAssociatedClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying hard-coded class associated with element {0}..
        /// </summary>
        internal static string Strings_LogModel_IdentifyHardCodedReceiverClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyHardCodedReceiverClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying hard-coded referenced class for element {0} in branch: {1}.
        /// </summary>
        internal static string Strings_LogModel_IdentifyHardCodedReceiverClassExternalAssembly {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyHardCodedReceiverClassExternalAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying receiver class associated with element {0}..
        /// </summary>
        internal static string Strings_LogModel_IdentifyReceiverClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifyReceiverClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying provision class associated with feature {0}..
        /// </summary>
        internal static string Strings_LogModel_IdentifySiteProvisioningClass {
            get {
                return ResourceManager.GetString("Strings_LogModel_IdentifySiteProvisioningClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [CreateSPI] - Backing up element manifest {0}. Element ID not found in mapping files, unable to identify correct mapping..
        /// </summary>
        internal static string Strings_LogModel_MoveProjectRootElementManifest {
            get {
                return ResourceManager.GetString("Strings_LogModel_MoveProjectRootElementManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing assemblies of elements..
        /// </summary>
        internal static string Strings_LogModel_ParseAssemblies {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseAssemblies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing associated assembly for element {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseAssembly {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying element object: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseElement {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Adding property and object model for element file at {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseElementFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElementFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Setting element manifest properties of element at {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseElementManifest {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElementManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Processing elements of Feature {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseElements {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying Feature object: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseFeature {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Processing element manifest path of Features..
        /// </summary>
        internal static string Strings_LogModel_ParseFeatures {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseFeatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying Root file object: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseRootFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseRootFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying SafeControl entry: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseSafeControl {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSafeControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying Tenplate ID: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseSiteDefinition {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSiteDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Processing site definitions..
        /// </summary>
        internal static string Strings_LogModel_ParseSiteDefinitions {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSiteDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Searching for schemas related to SiteDefinitions..
        /// </summary>
        internal static string Strings_LogModel_ParseSiteDefinitionSchema {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseSiteDefinitionSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing template and root files..
        /// </summary>
        internal static string Strings_LogModel_ParseTemplateAndRootFiles {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseTemplateAndRootFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying Template file object: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseTemplateFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseTemplateFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [SolutionModel] - Identifying List Instance: {0}..
        /// </summary>
        internal static string Strings_LogModel_ParseWebTempFile {
            get {
                return ResourceManager.GetString("Strings_LogModel_ParseWebTempFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string Strings_Wizard_CancelButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_CancelButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify Deployment Options.
        /// </summary>
        internal static string Strings_Wizard_DeploymentHeadline {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentHeadline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Trust.
        /// </summary>
        internal static string Strings_Wizard_DeploymentLabelFullTrust {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLabelFullTrust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test your remote SharePoint deployment.
        /// </summary>
        internal static string Strings_Wizard_DeploymentLabelHelp {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLabelHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Solution.
        /// </summary>
        internal static string Strings_Wizard_DeploymentLabelUserSolution {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLabelUserSolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is SharePoint running on the local machine (yes/no)?.
        /// </summary>
        internal static string Strings_Wizard_DeploymentLocalSiteQuestion {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentLocalSiteQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deploy as Farm-Scoped Solution.
        /// </summary>
        internal static string Strings_Wizard_DeploymentRadioFullTrust {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentRadioFullTrust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deploy as Sandboxed User Solution.
        /// </summary>
        internal static string Strings_Wizard_DeploymentRadioUserSolution {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentRadioUserSolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Which trust level should this component belong to?.
        /// </summary>
        internal static string Strings_Wizard_DeploymentTrustLevelQuestion {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentTrustLevelQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate.
        /// </summary>
        internal static string Strings_Wizard_DeploymentValidateButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_DeploymentValidateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go.
        /// </summary>
        internal static string Strings_Wizard_FinishButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_FinishButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse.
        /// </summary>
        internal static string Strings_Wizard_SourceBrowseButton {
            get {
                return ResourceManager.GetString("Strings_Wizard_SourceBrowseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please specify a Visual Studio 2010 project or Visual Studio 2005 Extensions for WSS 1.3 solution to import:.
        /// </summary>
        internal static string Strings_Wizard_VSeWSSImportSourceCaptionLabel {
            get {
                return ResourceManager.GetString("Strings_Wizard_VSeWSSImportSourceCaptionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Existing Project.
        /// </summary>
        internal static string Strings_Wizard_VSeWSSImportSourceHeadline {
            get {
                return ResourceManager.GetString("Strings_Wizard_VSeWSSImportSourceHeadline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Path.
        /// </summary>
        internal static string Strings_Wizard_VSeWSSImportSourcePathLabel {
            get {
                return ResourceManager.GetString("Strings_Wizard_VSeWSSImportSourcePathLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WSPBuilder Extensions for Visual Studio.
        /// </summary>
        internal static string Strings_Wizard_WizardTitle {
            get {
                return ResourceManager.GetString("Strings_Wizard_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project name cannot be empty..
        /// </summary>
        internal static string Strings_WizardResouces_VSeWSSImportEmptyProjectName {
            get {
                return ResourceManager.GetString("Strings_WizardResouces_VSeWSSImportEmptyProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SharePoint Not Detected.
        /// </summary>
        internal static string Strings_WizardResources_NoSharePointCaption {
            get {
                return ResourceManager.GetString("Strings_WizardResources_NoSharePointCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no SharePoint installed on the system. Deployment cannot be validated.
        /// </summary>
        internal static string Strings_WizardResources_NoSharePointMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_NoSharePointMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location is not valid..
        /// </summary>
        internal static string Strings_WizardResources_NotValid {
            get {
                return ResourceManager.GetString("Strings_WizardResources_NotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error validating deployment options.
        /// </summary>
        internal static string Strings_WizardResources_ValidationErrorCaption {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidationErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot validate deployment location specified due to the following reason: {0}..
        /// </summary>
        internal static string Strings_WizardResources_ValidationErrorMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidationErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Valid Site.
        /// </summary>
        internal static string Strings_WizardResources_ValidSiteUrlCaption {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidSiteUrlCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find existing site at {0}. The solution cannot be deployed to this location..
        /// </summary>
        internal static string Strings_WizardResources_ValidSiteUrlMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_ValidSiteUrlMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to import project: {0}.
        /// </summary>
        internal static string Strings_WizardResources_VSeWSSImportUnableToReadProject {
            get {
                return ResourceManager.GetString("Strings_WizardResources_VSeWSSImportUnableToReadProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WSPBuilder Wizard was cancelled.
        /// </summary>
        internal static string Strings_WizardResources_WizardCancelledMessage {
            get {
                return ResourceManager.GetString("Strings_WizardResources_WizardCancelledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected project item must be a Solution Folder..
        /// </summary>
        internal static string Strings_WizardResources_WizardMustBeItem {
            get {
                return ResourceManager.GetString("Strings_WizardResources_WizardMustBeItem", resourceCulture);
            }
        }
    }
}

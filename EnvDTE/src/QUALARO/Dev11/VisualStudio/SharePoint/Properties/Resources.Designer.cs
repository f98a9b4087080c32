namespace QUALARO.Dev11.VisualStudio.SharePoint.Properties {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QUALARO.Dev11.VisualStudio.SharePoint.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à Ashx Generic Handler.
        /// </summary>
        internal static string AshxHandlerTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("AshxHandlerTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Basic Service Application.
        /// </summary>
        internal static string BasicServiceApplicationTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("BasicServiceApplicationTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Branding.
        /// </summary>
        internal static string BrandingTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("BrandingTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Central Administration Page.
        /// </summary>
        internal static string CentralAdminPageTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("CentralAdminPageTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_iccss {
            get {
                object obj = ResourceManager.GetObject("co_iccss", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_icgen {
            get {
                object obj = ResourceManager.GetObject("co_icgen", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_icjpg {
            get {
                object obj = ResourceManager.GetObject("co_icjpg", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_icjs {
            get {
                object obj = ResourceManager.GetObject("co_icjs", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_icpng {
            get {
                object obj = ResourceManager.GetObject("co_icpng", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_icxaml {
            get {
                object obj = ResourceManager.GetObject("co_icxaml", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon co_icxsl {
            get {
                object obj = ResourceManager.GetObject("co_icxsl", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Content Type Binding.
        /// </summary>
        internal static string ContentTypeBindingTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("ContentTypeBindingTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Field Id.
        /// </summary>
        internal static string ContentTypeFieldNodeExtension_CopyIdNodeName {
            get {
                return ResourceManager.GetString("ContentTypeFieldNodeExtension_CopyIdNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import All Content Types.
        /// </summary>
        internal static string ContentTypeFolderExtension_ImportAllConfirmationDialogTitle {
            get {
                return ResourceManager.GetString("ContentTypeFolderExtension_ImportAllConfirmationDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You are about to import all Content Types assigned to this SharePoint folder. This process will attempt to import all Content Types even if they already exist in the project. This may overwrite existing files or leave unused files in the project. Are you sure you want to continue with the import?.
        /// </summary>
        internal static string ContentTypeFolderExtension_ImportAllConfirmationQuestion {
            get {
                return ResourceManager.GetString("ContentTypeFolderExtension_ImportAllConfirmationQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import All Custom Content Types.
        /// </summary>
        internal static string ContentTypeFolderNodeExtension_ImportAllCustom {
            get {
                return ResourceManager.GetString("ContentTypeFolderNodeExtension_ImportAllCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Content Types.
        /// </summary>
        internal static string ContentTypeGroupNodeTypeProvider_ImportContentTypes {
            get {
                return ResourceManager.GetString("ContentTypeGroupNodeTypeProvider_ImportContentTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Content Type Id.
        /// </summary>
        internal static string ContentTypeNodeExtension_CopyIdNodeName {
            get {
                return ResourceManager.GetString("ContentTypeNodeExtension_CopyIdNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create Publishing Page Layout.
        /// </summary>
        internal static string ContentTypeNodeExtension_CreatePublishingPageLayoutName {
            get {
                return ResourceManager.GetString("ContentTypeNodeExtension_CreatePublishingPageLayoutName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Content Type.
        /// </summary>
        internal static string ContentTypeNodeExtension_ImportConfirmationDialogTitle {
            get {
                return ResourceManager.GetString("ContentTypeNodeExtension_ImportConfirmationDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You are about to import this Content Type, which could overwrite existing files in your project. Are you sure you want to continue with the import?.
        /// </summary>
        internal static string ContentTypeNodeExtension_ImportConfirmationQuestion {
            get {
                return ResourceManager.GetString("ContentTypeNodeExtension_ImportConfirmationQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Content Type.
        /// </summary>
        internal static string ContentTypeNodeExtension_ImportNodeName {
            get {
                return ResourceManager.GetString("ContentTypeNodeExtension_ImportNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon ContentTypes {
            get {
                object obj = ResourceManager.GetObject("ContentTypes", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Content Types.
        /// </summary>
        internal static string ContentTypesSiteNodeExtension_ContentTypesNode {
            get {
                return ResourceManager.GetString("ContentTypesSiteNodeExtension_ContentTypesNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action.
        /// </summary>
        internal static string CustomAction_WizardTitle {
            get {
                return ResourceManager.GetString("CustomAction_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action Group.
        /// </summary>
        internal static string CustomActionGroup_WizardTitle {
            get {
                return ResourceManager.GetString("CustomActionGroup_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon CustomActionGroupNode {
            get {
                object obj = ResourceManager.GetObject("CustomActionGroupNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à It&apos;s the same at the Site Group Location in some cases, but it can be different. Default is &quot;JSLink&quot;.
        /// </summary>
        internal static string CustomActionGroupPage_Description {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The description cannot be null or empty..
        /// </summary>
        internal static string CustomActionGroupPage_Description_Error {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Description_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Generate a new GUID.
        /// </summary>
        internal static string CustomActionGroupPage_GenerateGuid {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_GenerateGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        internal static string CustomActionGroupPage_ID {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID must be unique in the current element. Please enter a valid GUID..
        /// </summary>
        internal static string CustomActionGroupPage_ID_Error {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_ID_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create a new basic group for custom actions. This group can group custom actions by location and Site Group. Custom action group elements must be added inside a feature element manifest..
        /// </summary>
        internal static string CustomActionGroupPage_Introduction {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Location.
        /// </summary>
        internal static string CustomActionGroupPage_Location {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The location cannot be null or empty..
        /// </summary>
        internal static string CustomActionGroupPage_Location_Error {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Location_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string CustomActionGroupPage_MSDNLinkText {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ee537574.aspx.
        /// </summary>
        internal static string CustomActionGroupPage_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string CustomActionGroupPage_Required {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sequence.
        /// </summary>
        internal static string CustomActionGroupPage_Sequence {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The sequence must not be empty..
        /// </summary>
        internal static string CustomActionGroupPage_Sequence_Error {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Sequence_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action Group.
        /// </summary>
        internal static string CustomActionGroupPage_StepTitle {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Title.
        /// </summary>
        internal static string CustomActionGroupPage_Title {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The title cannot be null or empty..
        /// </summary>
        internal static string CustomActionGroupPage_Title_Error {
            get {
                return ResourceManager.GetString("CustomActionGroupPage_Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon CustomActionGroupsNode {
            get {
                object obj = ResourceManager.GetObject("CustomActionGroupsNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action Group.
        /// </summary>
        internal static string CustomActionGroupTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("CustomActionGroupTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon CustomActionNode {
            get {
                object obj = ResourceManager.GetObject("CustomActionNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Provides a human readable description of the action..
        /// </summary>
        internal static string CustomActionPage1_Description {
            get {
                return ResourceManager.GetString("CustomActionPage1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The description cannot be null or empty..
        /// </summary>
        internal static string CustomActionPage1_Description_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_Description_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Generate a new GUID.
        /// </summary>
        internal static string CustomActionPage1_GenerateGuid {
            get {
                return ResourceManager.GetString("CustomActionPage1_GenerateGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Group ID.
        /// </summary>
        internal static string CustomActionPage1_GroupId {
            get {
                return ResourceManager.GetString("CustomActionPage1_GroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The group ID specified does not exist in the current element. Please enter a GUID of a valid Custom Action Group..
        /// </summary>
        internal static string CustomActionPage1_GroupId_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_GroupId_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        internal static string CustomActionPage1_ID {
            get {
                return ResourceManager.GetString("CustomActionPage1_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID must be unique in the current element. Please enter a valid GUID..
        /// </summary>
        internal static string CustomActionPage1_ID_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_ID_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Specifies the image to use as the icon for the user customization menu item (as specified by the User Interface actions). This must be a URL..
        /// </summary>
        internal static string CustomActionPage1_ImageUrl {
            get {
                return ResourceManager.GetString("CustomActionPage1_ImageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The image URL should contains a valid URL..
        /// </summary>
        internal static string CustomActionPage1_ImageUrl_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_ImageUrl_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create a new custom action. In this page, you should define the location of the UI element, the fields and the rights requirements for this custom action to appear..
        /// </summary>
        internal static string CustomActionPage1_Introduction {
            get {
                return ResourceManager.GetString("CustomActionPage1_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Location.
        /// </summary>
        internal static string CustomActionPage1_Location {
            get {
                return ResourceManager.GetString("CustomActionPage1_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The location cannot be null or empty..
        /// </summary>
        internal static string CustomActionPage1_Location_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_Location_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string CustomActionPage1_MSDNLinkText {
            get {
                return ResourceManager.GetString("CustomActionPage1_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ee537579.aspx.
        /// </summary>
        internal static string CustomActionPage1_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("CustomActionPage1_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string CustomActionPage1_Required {
            get {
                return ResourceManager.GetString("CustomActionPage1_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sequence.
        /// </summary>
        internal static string CustomActionPage1_Sequence {
            get {
                return ResourceManager.GetString("CustomActionPage1_Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The sequence must not be empty..
        /// </summary>
        internal static string CustomActionPage1_Sequence_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_Sequence_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action.
        /// </summary>
        internal static string CustomActionPage1_StepTitle {
            get {
                return ResourceManager.GetString("CustomActionPage1_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Title.
        /// </summary>
        internal static string CustomActionPage1_Title {
            get {
                return ResourceManager.GetString("CustomActionPage1_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The title cannot be null or empty..
        /// </summary>
        internal static string CustomActionPage1_Title_Error {
            get {
                return ResourceManager.GetString("CustomActionPage1_Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In this page, you should specify the element parameters..
        /// </summary>
        internal static string CustomActionPage2_Introduction {
            get {
                return ResourceManager.GetString("CustomActionPage2_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string CustomActionPage2_MSDNLinkText {
            get {
                return ResourceManager.GetString("CustomActionPage2_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ee537563.aspx.
        /// </summary>
        internal static string CustomActionPage2_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("CustomActionPage2_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Registration ID.
        /// </summary>
        internal static string CustomActionPage2_RegistrationId {
            get {
                return ResourceManager.GetString("CustomActionPage2_RegistrationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Registration ID cannot be blank when type is File, List or ContentType..
        /// </summary>
        internal static string CustomActionPage2_RegistrationId_Error {
            get {
                return ResourceManager.GetString("CustomActionPage2_RegistrationId_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Registration Type.
        /// </summary>
        internal static string CustomActionPage2_RegistrationType {
            get {
                return ResourceManager.GetString("CustomActionPage2_RegistrationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Registration Type must be &quot;File, &quot;List &quot;or &quot;ContentType&quot;..
        /// </summary>
        internal static string CustomActionPage2_RegistrationType_Error {
            get {
                return ResourceManager.GetString("CustomActionPage2_RegistrationType_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string CustomActionPage2_Required {
            get {
                return ResourceManager.GetString("CustomActionPage2_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Require Site Administrator.
        /// </summary>
        internal static string CustomActionPage2_RequireSiteAdministrator {
            get {
                return ResourceManager.GetString("CustomActionPage2_RequireSiteAdministrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Registration Id must not be blank when Rights is type ContentType, List or File.
        /// </summary>
        internal static string CustomActionPage2_RequireSiteAdministrator_Error {
            get {
                return ResourceManager.GetString("CustomActionPage2_RequireSiteAdministrator_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rights.
        /// </summary>
        internal static string CustomActionPage2_Rights {
            get {
                return ResourceManager.GetString("CustomActionPage2_Rights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The rights requirements must be valid base rights (eg Full Mask), valid ContentType Id (eg 0x0102), valid List (GUID) or valid File URL.
        /// </summary>
        internal static string CustomActionPage2_Rights_Error {
            get {
                return ResourceManager.GetString("CustomActionPage2_Rights_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Show in Read Only Content Types.
        /// </summary>
        internal static string CustomActionPage2_ShowInReadOnlyContentTypes {
            get {
                return ResourceManager.GetString("CustomActionPage2_ShowInReadOnlyContentTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Registration Type must be 1 or 0.
        /// </summary>
        internal static string CustomActionPage2_ShowInReadOnlyContentTypes_Error {
            get {
                return ResourceManager.GetString("CustomActionPage2_ShowInReadOnlyContentTypes_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Show in Sealed Content Types.
        /// </summary>
        internal static string CustomActionPage2_ShowInSealedContentTypes {
            get {
                return ResourceManager.GetString("CustomActionPage2_ShowInSealedContentTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Require Site Administrator  must be true or false..
        /// </summary>
        internal static string CustomActionPage2_ShowInSealedContentTypes_Error {
            get {
                return ResourceManager.GetString("CustomActionPage2_ShowInSealedContentTypes_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action.
        /// </summary>
        internal static string CustomActionPage2_StepTitle {
            get {
                return ResourceManager.GetString("CustomActionPage2_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Control assembly.
        /// </summary>
        internal static string CustomActionPage3_ControlAssembly {
            get {
                return ResourceManager.GetString("CustomActionPage3_ControlAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The control assembly should not be null or empty..
        /// </summary>
        internal static string CustomActionPage3_ControlAssembly_Error {
            get {
                return ResourceManager.GetString("CustomActionPage3_ControlAssembly_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Control class.
        /// </summary>
        internal static string CustomActionPage3_ControlClass {
            get {
                return ResourceManager.GetString("CustomActionPage3_ControlClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The control class cannot be null or empty..
        /// </summary>
        internal static string CustomActionPage3_ControlClass_Error {
            get {
                return ResourceManager.GetString("CustomActionPage3_ControlClass_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Control source file.
        /// </summary>
        internal static string CustomActionPage3_ControlSrc {
            get {
                return ResourceManager.GetString("CustomActionPage3_ControlSrc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The control source should contain a valid URL..
        /// </summary>
        internal static string CustomActionPage3_ControlSrc_Error {
            get {
                return ResourceManager.GetString("CustomActionPage3_ControlSrc_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Specifies the definition of URL actions that can be associated with the user interface..
        /// </summary>
        internal static string CustomActionPage3_Introduction {
            get {
                return ResourceManager.GetString("CustomActionPage3_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about section..
        /// </summary>
        internal static string CustomActionPage3_MSDNLinkText {
            get {
                return ResourceManager.GetString("CustomActionPage3_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ms473618.aspx.
        /// </summary>
        internal static string CustomActionPage3_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("CustomActionPage3_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string CustomActionPage3_Required {
            get {
                return ResourceManager.GetString("CustomActionPage3_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL Action.
        /// </summary>
        internal static string CustomActionPage3_StepTitle {
            get {
                return ResourceManager.GetString("CustomActionPage3_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL.
        /// </summary>
        internal static string CustomActionPage3_UrlAction {
            get {
                return ResourceManager.GetString("CustomActionPage3_UrlAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The URL cannot be null or empty..
        /// </summary>
        internal static string CustomActionPage3_UrlAction_Error {
            get {
                return ResourceManager.GetString("CustomActionPage3_UrlAction_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon CustomActionsNode {
            get {
                object obj = ResourceManager.GetObject("CustomActionsNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom Action.
        /// </summary>
        internal static string CustomActionTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("CustomActionTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delegate Control.
        /// </summary>
        internal static string DelegateControl_WizardTitle {
            get {
                return ResourceManager.GetString("DelegateControl_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Control assembly.
        /// </summary>
        internal static string DelegateControlPage_ControlAssembly {
            get {
                return ResourceManager.GetString("DelegateControlPage_ControlAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The control assembly should not be null or empty..
        /// </summary>
        internal static string DelegateControlPage_ControlAssembly_Error {
            get {
                return ResourceManager.GetString("DelegateControlPage_ControlAssembly_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Control class.
        /// </summary>
        internal static string DelegateControlPage_ControlClass {
            get {
                return ResourceManager.GetString("DelegateControlPage_ControlClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The control class cannot be null or empty..
        /// </summary>
        internal static string DelegateControlPage_ControlClass_Error {
            get {
                return ResourceManager.GetString("DelegateControlPage_ControlClass_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Control source file.
        /// </summary>
        internal static string DelegateControlPage_ControlSrc {
            get {
                return ResourceManager.GetString("DelegateControlPage_ControlSrc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The control source should contain a valid URL..
        /// </summary>
        internal static string DelegateControlPage_ControlSrc_Error {
            get {
                return ResourceManager.GetString("DelegateControlPage_ControlSrc_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        internal static string DelegateControlPage_ID {
            get {
                return ResourceManager.GetString("DelegateControlPage_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID must be unique in the current project. Please enter a valid GUID..
        /// </summary>
        internal static string DelegateControlPage_ID_Error {
            get {
                return ResourceManager.GetString("DelegateControlPage_ID_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In this page, you should specify the delegate control parameters..
        /// </summary>
        internal static string DelegateControlPage_Introduction {
            get {
                return ResourceManager.GetString("DelegateControlPage_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string DelegateControlPage_MSDNLinkText {
            get {
                return ResourceManager.GetString("DelegateControlPage_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ms473616.aspx.
        /// </summary>
        internal static string DelegateControlPage_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("DelegateControlPage_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string DelegateControlPage_Required {
            get {
                return ResourceManager.GetString("DelegateControlPage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sequence.
        /// </summary>
        internal static string DelegateControlPage_Sequence {
            get {
                return ResourceManager.GetString("DelegateControlPage_Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The sequence must not be empty..
        /// </summary>
        internal static string DelegateControlPage_Sequence_Error {
            get {
                return ResourceManager.GetString("DelegateControlPage_Sequence_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delegate Control.
        /// </summary>
        internal static string DelegateControlPage_StepTitle {
            get {
                return ResourceManager.GetString("DelegateControlPage_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entry.
        /// </summary>
        internal static string DelegateControlPropertiesPage_AddProperty {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_AddProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Setting &apos;{0}&apos; is already present in the collection..
        /// </summary>
        internal static string DelegateControlPropertiesPage_AlreadyAdded_Error {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_AlreadyAdded_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In this page you can configure properties that your control will receive based on the replaceable content..
        /// </summary>
        internal static string DelegateControlPropertiesPage_Introduction {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about replacable content..
        /// </summary>
        internal static string DelegateControlPropertiesPage_MSDNLinkText {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ms473616.aspx.
        /// </summary>
        internal static string DelegateControlPropertiesPage_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Properties.
        /// </summary>
        internal static string DelegateControlPropertiesPage_Properties {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_Properties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string DelegateControlPropertiesPage_Required {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delegate Control.
        /// </summary>
        internal static string DelegateControlPropertiesPage_StepTitle {
            get {
                return ResourceManager.GetString("DelegateControlPropertiesPage_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delegate Control.
        /// </summary>
        internal static string DelegateControlTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("DelegateControlTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View in Browser.
        /// </summary>
        internal static string DesignCatalogFolderNodeExtension_ViewInBrowser {
            get {
                return ResourceManager.GetString("DesignCatalogFolderNodeExtension_ViewInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon DesignCatalogNode {
            get {
                object obj = ResourceManager.GetObject("DesignCatalogNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon EventReceiver {
            get {
                object obj = ResourceManager.GetObject("EventReceiver", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activate Feature.
        /// </summary>
        internal static string FeatureNodeExtension_ActivateNodeName {
            get {
                return ResourceManager.GetString("FeatureNodeExtension_ActivateNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy Feature Id.
        /// </summary>
        internal static string FeatureNodeExtension_CopyIdNodeName {
            get {
                return ResourceManager.GetString("FeatureNodeExtension_CopyIdNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deactivate Feature.
        /// </summary>
        internal static string FeatureNodeExtension_DeactivateNodeName {
            get {
                return ResourceManager.GetString("FeatureNodeExtension_DeactivateNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dependencies.
        /// </summary>
        internal static string FeatureNodeExtension_DependenciesFolderNodeName {
            get {
                return ResourceManager.GetString("FeatureNodeExtension_DependenciesFolderNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Elements.
        /// </summary>
        internal static string FeatureNodeExtension_ElementsFolderNodeName {
            get {
                return ResourceManager.GetString("FeatureNodeExtension_ElementsFolderNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Field.
        /// </summary>
        internal static string FieldNodeExtension_ImportNodeName {
            get {
                return ResourceManager.GetString("FieldNodeExtension_ImportNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check In.
        /// </summary>
        internal static string FileNodeTypeProvider_CheckInFile {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_CheckInFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check Out.
        /// </summary>
        internal static string FileNodeTypeProvider_CheckOutFile {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_CheckOutFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Undo Check Out.
        /// </summary>
        internal static string FileNodeTypeProvider_DiscardCheckOut {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_DiscardCheckOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open.
        /// </summary>
        internal static string FileNodeTypeProvider_OpenFile {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_OpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retrieving files for folder &quot;{0}&quot;....
        /// </summary>
        internal static string FileNodeTypeProvider_RetrievingFiles {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_RetrievingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retrieving subfolders for folder &quot;{0}&quot;....
        /// </summary>
        internal static string FileNodeTypeProvider_RetrievingFolders {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_RetrievingFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save.
        /// </summary>
        internal static string FileNodeTypeProvider_SaveFile {
            get {
                return ResourceManager.GetString("FileNodeTypeProvider_SaveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Checking in file...
        /// </summary>
        internal static string FileUtilities_CheckingInFile {
            get {
                return ResourceManager.GetString("FileUtilities_CheckingInFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Checking out file...
        /// </summary>
        internal static string FileUtilities_CheckingOutFile {
            get {
                return ResourceManager.GetString("FileUtilities_CheckingOutFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error discarding checkout of file &quot;{0}&quot;. Error:{1}.
        /// </summary>
        internal static string FileUtilities_DiscardFileCheckOutError {
            get {
                return ResourceManager.GetString("FileUtilities_DiscardFileCheckOutError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error discarding checkout.
        /// </summary>
        internal static string FileUtilities_DiscardFileCheckOutErrorMessageTitle {
            get {
                return ResourceManager.GetString("FileUtilities_DiscardFileCheckOutErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Discarding file checkout...
        /// </summary>
        internal static string FileUtilities_DiscardingFileCheckOut {
            get {
                return ResourceManager.GetString("FileUtilities_DiscardingFileCheckOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error checking in file &quot;{0}&quot;. Error:{1}.
        /// </summary>
        internal static string FileUtilities_FileCheckInError {
            get {
                return ResourceManager.GetString("FileUtilities_FileCheckInError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error checking in file.
        /// </summary>
        internal static string FileUtilities_FileCheckInErrorMessageTitle {
            get {
                return ResourceManager.GetString("FileUtilities_FileCheckInErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error checking out file &quot;{0}&quot;. Error:{1}.
        /// </summary>
        internal static string FileUtilities_FileCheckOutError {
            get {
                return ResourceManager.GetString("FileUtilities_FileCheckOutError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error checking out file.
        /// </summary>
        internal static string FileUtilities_FileCheckOutErrorMessageTitle {
            get {
                return ResourceManager.GetString("FileUtilities_FileCheckOutErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File &quot;{0}&quot; checkout discarded..
        /// </summary>
        internal static string FileUtilities_FileCheckOutSuccessfullyDiscarded {
            get {
                return ResourceManager.GetString("FileUtilities_FileCheckOutSuccessfullyDiscarded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error saving file &quot;{0}&quot;. Error:{1}.
        /// </summary>
        internal static string FileUtilities_FileSaveError {
            get {
                return ResourceManager.GetString("FileUtilities_FileSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error saving file.
        /// </summary>
        internal static string FileUtilities_FileSaveErrorMessageTitle {
            get {
                return ResourceManager.GetString("FileUtilities_FileSaveErrorMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File &quot;{0}&quot; successfully checked in..
        /// </summary>
        internal static string FileUtilities_FileSuccessfullyCheckedIn {
            get {
                return ResourceManager.GetString("FileUtilities_FileSuccessfullyCheckedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File &quot;{0}&quot; successfully checked out..
        /// </summary>
        internal static string FileUtilities_FileSuccessfullyCheckedOut {
            get {
                return ResourceManager.GetString("FileUtilities_FileSuccessfullyCheckedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Successfully opened file &quot;{0}&quot;..
        /// </summary>
        internal static string FileUtilities_FileSuccessfullyOpened {
            get {
                return ResourceManager.GetString("FileUtilities_FileSuccessfullyOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File &quot;{0}&quot; successfully saved..
        /// </summary>
        internal static string FileUtilities_FileSuccessfullySaved {
            get {
                return ResourceManager.GetString("FileUtilities_FileSuccessfullySaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Opening file...
        /// </summary>
        internal static string FileUtilities_OpeningFile {
            get {
                return ResourceManager.GetString("FileUtilities_OpeningFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saving file...
        /// </summary>
        internal static string FileUtilities_SavingFile {
            get {
                return ResourceManager.GetString("FileUtilities_SavingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon folder {
            get {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon FolderNode {
            get {
                object obj = ResourceManager.GetObject("FolderNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Full Trust Proxy.
        /// </summary>
        internal static string FullTrustProxyTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("FullTrustProxyTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hide Custom Action.
        /// </summary>
        internal static string HideCustomAction_WizardTitle {
            get {
                return ResourceManager.GetString("HideCustomAction_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon HideCustomActionNode {
            get {
                object obj = ResourceManager.GetObject("HideCustomActionNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Generate a new GUID.
        /// </summary>
        internal static string HideCustomActionPage_GenerateGuid {
            get {
                return ResourceManager.GetString("HideCustomActionPage_GenerateGuid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The current ID is used as the ID of the targeted custom action..
        /// </summary>
        internal static string HideCustomActionPage_GroupId {
            get {
                return ResourceManager.GetString("HideCustomActionPage_GroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In these elements, the current ID is used as the ID of the targeted custom action group. Any custom action that has this group ID specified is affected..
        /// </summary>
        internal static string HideCustomActionPage_GroupId_Error {
            get {
                return ResourceManager.GetString("HideCustomActionPage_GroupId_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The ID of the custom action to hide..
        /// </summary>
        internal static string HideCustomActionPage_HideActionId {
            get {
                return ResourceManager.GetString("HideCustomActionPage_HideActionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID of the targeted custom action must be a valid GUID..
        /// </summary>
        internal static string HideCustomActionPage_HideActionId_Error {
            get {
                return ResourceManager.GetString("HideCustomActionPage_HideActionId_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        internal static string HideCustomActionPage_ID {
            get {
                return ResourceManager.GetString("HideCustomActionPage_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID must be unique in the current element. Please enter a valid GUID..
        /// </summary>
        internal static string HideCustomActionPage_ID_Error {
            get {
                return ResourceManager.GetString("HideCustomActionPage_ID_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Use a HideCustomAction element to hide a custom action given a specified group ID and custom action Id. Custom actions are visible unless they are explicitly hidden..
        /// </summary>
        internal static string HideCustomActionPage_Introduction {
            get {
                return ResourceManager.GetString("HideCustomActionPage_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Location.
        /// </summary>
        internal static string HideCustomActionPage_Location {
            get {
                return ResourceManager.GetString("HideCustomActionPage_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The location cannot be null or empty..
        /// </summary>
        internal static string HideCustomActionPage_Location_Error {
            get {
                return ResourceManager.GetString("HideCustomActionPage_Location_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string HideCustomActionPage_MSDNLinkText {
            get {
                return ResourceManager.GetString("HideCustomActionPage_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ee537576.aspx.
        /// </summary>
        internal static string HideCustomActionPage_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("HideCustomActionPage_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string HideCustomActionPage_Required {
            get {
                return ResourceManager.GetString("HideCustomActionPage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hide Custom Action.
        /// </summary>
        internal static string HideCustomActionPage_StepTitle {
            get {
                return ResourceManager.GetString("HideCustomActionPage_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HideCustomAction element is configured to just hide the custom action, but neither a custom action or a custom action group Id is found..
        /// </summary>
        internal static string HideCustomActionPresentationModel_CtorException {
            get {
                return ResourceManager.GetString("HideCustomActionPresentationModel_CtorException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon HideCustomActionsNode {
            get {
                object obj = ResourceManager.GetObject("HideCustomActionsNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hide Custom Action.
        /// </summary>
        internal static string HideCustomActionTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("HideCustomActionTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon iccss {
            get {
                object obj = ResourceManager.GetObject("iccss", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon icgen {
            get {
                object obj = ResourceManager.GetObject("icgen", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon icjpg {
            get {
                object obj = ResourceManager.GetObject("icjpg", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon icjs {
            get {
                object obj = ResourceManager.GetObject("icjs", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon icpng {
            get {
                object obj = ResourceManager.GetObject("icpng", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon icxaml {
            get {
                object obj = ResourceManager.GetObject("icxaml", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon icxsl {
            get {
                object obj = ResourceManager.GetObject("icxsl", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon ImageNode {
            get {
                object obj = ResourceManager.GetObject("ImageNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon ListTemplatesNode {
            get {
                object obj = ResourceManager.GetObject("ListTemplatesNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Master Page Gallery.
        /// </summary>
        internal static string MasterPageGallerySiteNodeExtension_NodeName {
            get {
                return ResourceManager.GetString("MasterPageGallerySiteNodeExtension_NodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon MasterPageNode {
            get {
                object obj = ResourceManager.GetObject("MasterPageNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon MasterPageNodeCheckedOut {
            get {
                object obj = ResourceManager.GetObject("MasterPageNodeCheckedOut", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon MasterPagesNode {
            get {
                object obj = ResourceManager.GetObject("MasterPagesNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Master Page.
        /// </summary>
        internal static string MasterPageTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("MasterPageTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Build.
        /// </summary>
        internal static string OutputWindowLogger_BuildName {
            get {
                return ResourceManager.GetString("OutputWindowLogger_BuildName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OutputWindowLogger must be instantiate. Please use the unique instance of this class..
        /// </summary>
        internal static string OutputWindowLogger_InstanceException {
            get {
                return ResourceManager.GetString("OutputWindowLogger_InstanceException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon PageNode {
            get {
                object obj = ResourceManager.GetObject("PageNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon PageNodeCheckedOut {
            get {
                object obj = ResourceManager.GetObject("PageNodeCheckedOut", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon PagesNode {
            get {
                object obj = ResourceManager.GetObject("PagesNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à iexplore.
        /// </summary>
        internal static string ProcessUtilities_IEProcessName {
            get {
                return ResourceManager.GetString("ProcessUtilities_IEProcessName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy The Result Assembly Name.
        /// </summary>
        internal static string ProjectExtension_CopyAssemblyName {
            get {
                return ResourceManager.GetString("ProjectExtension_CopyAssemblyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Could not load project from ProjectNode.
        /// </summary>
        internal static string RunPowerShellScriptDeploymentStep_ErrorCouldNotLoadProject {
            get {
                return ResourceManager.GetString("RunPowerShellScriptDeploymentStep_ErrorCouldNotLoadProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Executing PowerShell script &apos;{0}&apos;....
        /// </summary>
        internal static string RunPowerShellScriptDeploymentStep_ExecutingPSScript {
            get {
                return ResourceManager.GetString("RunPowerShellScriptDeploymentStep_ExecutingPSScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No PowerShell script &apos;{0}&apos; found..
        /// </summary>
        internal static string RunPowerShellScriptDeploymentStep_NoPSScriptFound {
            get {
                return ResourceManager.GetString("RunPowerShellScriptDeploymentStep_NoPSScriptFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PowerShell script &apos;{0}&apos; successfully executed..
        /// </summary>
        internal static string RunPowerShellScriptDeploymentStep_PSScriptSuccessfullyExecuted {
            get {
                return ResourceManager.GetString("RunPowerShellScriptDeploymentStep_PSScriptSuccessfullyExecuted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Running PowerShell script &apos;{0}&apos;.
        /// </summary>
        internal static string RunPowerShellScriptDeploymentStep_StatusBarMessage {
            get {
                return ResourceManager.GetString("RunPowerShellScriptDeploymentStep_StatusBarMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &apos;{0}&apos; PowerShell Script.
        /// </summary>
        internal static string RunPowerShellScriptDeploymentStep_StepDescription {
            get {
                return ResourceManager.GetString("RunPowerShellScriptDeploymentStep_StepDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3 - SharePoint Package.
        /// </summary>
        internal static string RunPowerShellScriptProjectExtension_StepCategory {
            get {
                return ResourceManager.GetString("RunPowerShellScriptProjectExtension_StepCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Execute PowerShell Script.
        /// </summary>
        internal static string RunPowerShellScriptProjectExtension_StepDisplayName {
            get {
                return ResourceManager.GetString("RunPowerShellScriptProjectExtension_StepDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SandBoxed Visual Web Part.
        /// </summary>
        internal static string SandBoxVisualWebPart_WizardTitle {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPart_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à New Web Part Folder.
        /// </summary>
        internal static string SandBoxVisualWebPartPage_GroupId {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_GroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This will be force to the corresponding GUID for Web parts..
        /// </summary>
        internal static string SandBoxVisualWebPartPage_HideActionId {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_HideActionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Web Part.
        /// </summary>
        internal static string SandBoxVisualWebPartPage_ID {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create a new visual web part for use in Sandboxed environment.
        ///
        ///Please configure the default setting and wizard will:
        ///
        ///1. Add a new Web Part Folder for this Web Part.
        ///2. Add a Custom Action Group and a Custom Action to the project which will allow you to put this new Web Part to a WIKI.
        ///3. Add a Hide Custom Action to hide the custom action created for Wiki insertion..
        /// </summary>
        internal static string SandBoxVisualWebPartPage_Introduction {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Location.
        /// </summary>
        internal static string SandBoxVisualWebPartPage_Location {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about visual web parts..
        /// </summary>
        internal static string SandBoxVisualWebPartPage_MSDNLinkText {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ee255243.aspx.
        /// </summary>
        internal static string SandBoxVisualWebPartPage_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string SandBoxVisualWebPartPage_Required {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SandBoxed Visual Web Part.
        /// </summary>
        internal static string SandBoxVisualWebPartPage_StepTitle {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPage_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  The group ID specified does not exist in the current element. Please enter a GUID of a valid Custom Action Group..
        /// </summary>
        internal static string SandBoxVisualWebPartPresentationModel_CtorException {
            get {
                return ResourceManager.GetString("SandBoxVisualWebPartPresentationModel_CtorException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon SiteColumn {
            get {
                object obj = ResourceManager.GetObject("SiteColumn", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon SiteColumns {
            get {
                object obj = ResourceManager.GetObject("SiteColumns", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import SiteColumns.
        /// </summary>
        internal static string SiteColumnsGroupNodeTypeProvider_ImportSiteColumns {
            get {
                return ResourceManager.GetString("SiteColumnsGroupNodeTypeProvider_ImportSiteColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Site Columns.
        /// </summary>
        internal static string SiteColumnsSiteNodeExtension_SiteColumnsNode {
            get {
                return ResourceManager.GetString("SiteColumnsSiteNodeExtension_SiteColumnsNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Designs.
        /// </summary>
        internal static string SiteNodeExtension_DesignCatalogNodeName {
            get {
                return ResourceManager.GetString("SiteNodeExtension_DesignCatalogNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Developer Dashboard Settings.
        /// </summary>
        internal static string SiteNodeExtension_DeveloperDashboardSettings {
            get {
                return ResourceManager.GetString("SiteNodeExtension_DeveloperDashboardSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open in SharePoint designer.
        /// </summary>
        internal static string SiteNodeExtension_OpenInSPD {
            get {
                return ResourceManager.GetString("SiteNodeExtension_OpenInSPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solutions.
        /// </summary>
        internal static string SiteNodeExtension_SolutionGalleryNodeName {
            get {
                return ResourceManager.GetString("SiteNodeExtension_SolutionGalleryNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Styles.
        /// </summary>
        internal static string SiteNodeExtension_StyleLibraryNodeName {
            get {
                return ResourceManager.GetString("SiteNodeExtension_StyleLibraryNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Themes.
        /// </summary>
        internal static string SiteNodeExtension_ThemeGalleryNodeName {
            get {
                return ResourceManager.GetString("SiteNodeExtension_ThemeGalleryNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Web Parts.
        /// </summary>
        internal static string SiteNodeExtension_WebPartGalleryNodeName {
            get {
                return ResourceManager.GetString("SiteNodeExtension_WebPartGalleryNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Template.
        /// </summary>
        internal static string SiteNodeExtension_WebTemplatesNodeName {
            get {
                return ResourceManager.GetString("SiteNodeExtension_WebTemplatesNodeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View in Browser.
        /// </summary>
        internal static string SolutionGalleryFolderNodeExtension_ViewInBrowser {
            get {
                return ResourceManager.GetString("SolutionGalleryFolderNodeExtension_ViewInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon SolutionNode {
            get {
                object obj = ResourceManager.GetObject("SolutionNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export Solution.
        /// </summary>
        internal static string SolutionNodeTypeProvider_Export {
            get {
                return ResourceManager.GetString("SolutionNodeTypeProvider_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon SolutionsNode {
            get {
                object obj = ResourceManager.GetObject("SolutionsNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base Permissions.
        /// </summary>
        internal static string SPBasePermissionsPickerDialog_BasePermissions {
            get {
                return ResourceManager.GetString("SPBasePermissionsPickerDialog_BasePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pick the appropriate base permissions..
        /// </summary>
        internal static string SPBasePermissionsPickerDialog_Introduction {
            get {
                return ResourceManager.GetString("SPBasePermissionsPickerDialog_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about these permissions..
        /// </summary>
        internal static string SPBasePermissionsPickerDialog_MSDNLinkText {
            get {
                return ResourceManager.GetString("SPBasePermissionsPickerDialog_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spbasepermissions.aspx.
        /// </summary>
        internal static string SPBasePermissionsPickerDialog_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("SPBasePermissionsPickerDialog_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Select base permissions..
        /// </summary>
        internal static string SPBasePermissionsPickerDialog_NoPermissionsException {
            get {
                return ResourceManager.GetString("SPBasePermissionsPickerDialog_NoPermissionsException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SPMetal Definition.
        /// </summary>
        internal static string SPMetalDefinitionTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("SPMetalDefinitionTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;?xml version=&quot;1.0&quot; encoding=&quot;utf-8&quot;?&gt;
        ///&lt;Parameters
        ///  xmlns:xsi=&quot;http://www.w3.org/2001/XMLSchema-instance&quot;
        ///  xmlns:xsd=&quot;http://www.w3.org/2001/XMLSchema&quot;&gt;
        ///  &lt;AllowExternalData&gt;false&lt;/AllowExternalData&gt;
        ///  &lt;CodeLanguage&gt;CSharp&lt;/CodeLanguage&gt;
        ///  &lt;GenerateEntityTypes&gt;false&lt;/GenerateEntityTypes&gt;
        ///  &lt;GenerateSerializableAttribute&gt;true&lt;/GenerateSerializableAttribute&gt;
        ///  &lt;GenerateVisibilityModifier&gt;Default&lt;/GenerateVisibilityModifier&gt;
        ///  &lt;Password&gt;&lt;/Password&gt;
        ///  &lt;Username&gt;&lt;/Username&gt;
        ///&lt;/Parameters&gt;.
        /// </summary>
        internal static string SPMetalListParametersXml {
            get {
                return ResourceManager.GetString("SPMetalListParametersXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Power Shell CmdLet.
        /// </summary>
        internal static string SPPowerShellCmdLet_WizardTitle {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLet_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à In this page, you can configure CmdLet parameters..
        /// </summary>
        internal static string SPPowerShellCmdLetPage_Introduction {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string SPPowerShellCmdLetPage_MSDNLinkText {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ms473616.aspx.
        /// </summary>
        internal static string SPPowerShellCmdLetPage_MSDNLinkUrlDefault {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_MSDNLinkUrlDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.powershell.spgetcmdlet.aspx.
        /// </summary>
        internal static string SPPowerShellCmdLetPage_MSDNLinkUrlGet {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_MSDNLinkUrlGet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.powershell.spnewcmdlet.aspx.
        /// </summary>
        internal static string SPPowerShellCmdLetPage_MSDNLinkUrlNew {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_MSDNLinkUrlNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.powershell.spremovecmdlet.aspx.
        /// </summary>
        internal static string SPPowerShellCmdLetPage_MSDNLinkUrlRemove {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_MSDNLinkUrlRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.powershell.spsetcmdlet.aspx.
        /// </summary>
        internal static string SPPowerShellCmdLetPage_MSDNLinkUrlSet {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_MSDNLinkUrlSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string SPPowerShellCmdLetPage_Required {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Power Shell CmdLet.
        /// </summary>
        internal static string SPPowerShellCmdLetPage_StepTitle {
            get {
                return ResourceManager.GetString("SPPowerShellCmdLetPage_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à StatusBarLogger must be instantiate. Please use the unique instance of this class..
        /// </summary>
        internal static string StatusBarLogger_InstanceException {
            get {
                return ResourceManager.GetString("StatusBarLogger_InstanceException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View in Browser.
        /// </summary>
        internal static string StyleLibraryFolderNodeExtension_ViewInBrowser {
            get {
                return ResourceManager.GetString("StyleLibraryFolderNodeExtension_ViewInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon StyleLibraryNode {
            get {
                object obj = ResourceManager.GetObject("StyleLibraryNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon StylesNode {
            get {
                object obj = ResourceManager.GetObject("StylesNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create a new file from template into the current project..
        /// </summary>
        internal static string TemplatePage {
            get {
                return ResourceManager.GetString("TemplatePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View in Browser.
        /// </summary>
        internal static string ThemeGalleryFolderNodeExtension_ViewInBrowser {
            get {
                return ResourceManager.GetString("ThemeGalleryFolderNodeExtension_ViewInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon ThemeNode {
            get {
                object obj = ResourceManager.GetObject("ThemeNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon ThemeNodeCheckedOut {
            get {
                object obj = ResourceManager.GetObject("ThemeNodeCheckedOut", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export Theme.
        /// </summary>
        internal static string ThemeNodeTypeProvider_Export {
            get {
                return ResourceManager.GetString("ThemeNodeTypeProvider_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon ThemesNode {
            get {
                object obj = ResourceManager.GetObject("ThemesNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string Url_CodePlexDocumentation {
            get {
                return ResourceManager.GetString("Url_CodePlexDocumentation", resourceCulture);
            }
        }
        
        internal static string Url_CodePlexHome {
            get {
                return ResourceManager.GetString("Url_CodePlexHome", resourceCulture);
            }
        }
        
        internal static string Url_CodePlexNewFeature {
            get {
                return ResourceManager.GetString("Url_CodePlexNewFeature", resourceCulture);
            }
        }
        
        internal static string Url_CodePlexNewIssue {
            get {
                return ResourceManager.GetString("Url_CodePlexNewIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à WCF Service.
        /// </summary>
        internal static string WcfServiceTypeProvider_TypeDefinitionName {
            get {
                return ResourceManager.GetString("WcfServiceTypeProvider_TypeDefinitionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à View in Browser.
        /// </summary>
        internal static string WebPartGalleryFolderNodeExtension_ViewInBrowser {
            get {
                return ResourceManager.GetString("WebPartGalleryFolderNodeExtension_ViewInBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon WebPartNode {
            get {
                object obj = ResourceManager.GetObject("WebPartNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon WebPartNodeCheckedOut {
            get {
                object obj = ResourceManager.GetObject("WebPartNodeCheckedOut", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export Web Part.
        /// </summary>
        internal static string WebPartNodeTypeProvider_Export {
            get {
                return ResourceManager.GetString("WebPartNodeTypeProvider_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Preview.
        /// </summary>
        internal static string WebPartNodeTypeProvider_Preview {
            get {
                return ResourceManager.GetString("WebPartNodeTypeProvider_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://{0}/_catalogs/wp/Forms/WebPartList.aspx.
        /// </summary>
        internal static string WebPartNodeTypeProvider_PreviewUrlMask {
            get {
                return ResourceManager.GetString("WebPartNodeTypeProvider_PreviewUrlMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon WebPartsNode {
            get {
                object obj = ResourceManager.GetObject("WebPartsNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Web Template.
        /// </summary>
        internal static string WebTemplate_WizardTitle {
            get {
                return ResourceManager.GetString("WebTemplate_WizardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon WebTemplateCategoryNode {
            get {
                object obj = ResourceManager.GetObject("WebTemplateCategoryNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon WebTemplateNode {
            get {
                object obj = ResourceManager.GetObject("WebTemplateNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create a new web template..
        /// </summary>
        internal static string WebTemplatePage1_Introduction {
            get {
                return ResourceManager.GetString("WebTemplatePage1_Introduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à See msdn for more details about this element..
        /// </summary>
        internal static string WebTemplatePage1_MSDNLinkText {
            get {
                return ResourceManager.GetString("WebTemplatePage1_MSDNLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à http://msdn.microsoft.com/en-us/library/ms473616.aspx.
        /// </summary>
        internal static string WebTemplatePage1_MSDNLinkUrl {
            get {
                return ResourceManager.GetString("WebTemplatePage1_MSDNLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fields with red lines are required..
        /// </summary>
        internal static string WebTemplatePage1_Required {
            get {
                return ResourceManager.GetString("WebTemplatePage1_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Web Template.
        /// </summary>
        internal static string WebTemplatePage1_StepTitle {
            get {
                return ResourceManager.GetString("WebTemplatePage1_StepTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Title.
        /// </summary>
        internal static string WebTemplatePage1_Title {
            get {
                return ResourceManager.GetString("WebTemplatePage1_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The title cannot be null or empty..
        /// </summary>
        internal static string WebTemplatePage1_Title_Error {
            get {
                return ResourceManager.GetString("WebTemplatePage1_Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Name.
        /// </summary>
        internal static string WebTemplatePage1_WebTemplate {
            get {
                return ResourceManager.GetString("WebTemplatePage1_WebTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une icône de type System.Drawing.Icon semblable à (Icône).
        /// </summary>
        internal static System.Drawing.Icon WebTemplatesNode {
            get {
                object obj = ResourceManager.GetObject("WebTemplatesNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}

namespace CYLEBEX.SharePoint.SolutionModel {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public partial class WorkflowAssociationDefinition {
        
        private string idField;

        private string nameField;

        private string descriptionField;

        private string baseTemplateIdField;

        private string parentContentTypeField;

        private string parentListField;

        private TRUEFALSE parentWebField;

        private bool parentWebFieldSpecified;

        private TRUEFALSE rootWebOnlyField;

        private bool rootWebOnlyFieldSpecified;

        private string taskListField;

        private string taskListTitleField;

        private string historyListField;

        private string historyListTitleField;

        private TRUEFALSE statusColumnShownField;

        private bool statusColumnShownFieldSpecified;

        private string internalNameStatusFieldField;

        private string requireManagePermissionField;

        private int configurationField;

        private bool configurationFieldSpecified;

        private string associationDataField;

        private string categoryNameField;

        private string contentTypeNameField;

        private string contentTypeIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseTemplateId {
            get {
                return this.baseTemplateIdField;
            }
            set {
                this.baseTemplateIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentContentType {
            get {
                return this.parentContentTypeField;
            }
            set {
                this.parentContentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ParentList {
            get {
                return this.parentListField;
            }
            set {
                this.parentListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE ParentWeb {
            get {
                return this.parentWebField;
            }
            set {
                this.parentWebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ParentWebSpecified {
            get {
                return this.parentWebFieldSpecified;
            }
            set {
                this.parentWebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE RootWebOnly {
            get {
                return this.rootWebOnlyField;
            }
            set {
                this.rootWebOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RootWebOnlySpecified {
            get {
                return this.rootWebOnlyFieldSpecified;
            }
            set {
                this.rootWebOnlyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskList {
            get {
                return this.taskListField;
            }
            set {
                this.taskListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaskListTitle {
            get {
                return this.taskListTitleField;
            }
            set {
                this.taskListTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HistoryList {
            get {
                return this.historyListField;
            }
            set {
                this.historyListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HistoryListTitle {
            get {
                return this.historyListTitleField;
            }
            set {
                this.historyListTitleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TRUEFALSE StatusColumnShown {
            get {
                return this.statusColumnShownField;
            }
            set {
                this.statusColumnShownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusColumnShownSpecified {
            get {
                return this.statusColumnShownFieldSpecified;
            }
            set {
                this.statusColumnShownFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string InternalNameStatusField {
            get {
                return this.internalNameStatusFieldField;
            }
            set {
                this.internalNameStatusFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequireManagePermission {
            get {
                return this.requireManagePermissionField;
            }
            set {
                this.requireManagePermissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConfigurationSpecified {
            get {
                return this.configurationFieldSpecified;
            }
            set {
                this.configurationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssociationData {
            get {
                return this.associationDataField;
            }
            set {
                this.associationDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ContentTypeName {
            get {
                return this.contentTypeNameField;
            }
            set {
                this.contentTypeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ContentTypeId {
            get {
                return this.contentTypeIdField;
            }
            set {
                this.contentTypeIdField = value;
            }
        }
    }
}

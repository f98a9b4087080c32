#pragma warning disable 1591

namespace CYLEBEX.SharePoint.SolutionModel {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum BaseType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum CommandTypeType {
        
        /// <remarks/>
        General,
        
        /// <remarks/>
        OptionSelection,
        
        /// <remarks/>
        IgnoredByMenu,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ContextualColorType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        DarkBlue,
        
        /// <remarks/>
        LightBlue,
        
        /// <remarks/>
        Teal,
        
        /// <remarks/>
        Orange,
        
        /// <remarks/>
        Green,
        
        /// <remarks/>
        Magenta,
        
        /// <remarks/>
        Yellow,
        
        /// <remarks/>
        Purple,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum CounterType {
        View,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum CustomActionRegistrationType {
        
        /// <remarks/>
        List,
        
        /// <remarks/>
        ContentType,
        
        /// <remarks/>
        FileType,
        
        /// <remarks/>
        ProgId,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum DeleteBehaviorType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Cascade,
        
        /// <remarks/>
        Restrict,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum DeploymentServerTypeAttr {
        
        /// <remarks/>
        ApplicationServer,
        
        /// <remarks/>
        WebFrontEnd,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum DisplayFormat {
        
        /// <remarks/>
        DateOnly,
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        TimeOnly,
        
        /// <remarks/>
        EventList,
        
        /// <remarks/>
        ISO8601,
        
        /// <remarks/>
        MonthDayOnly,
        
        /// <remarks/>
        MonthYearOnly,
        
        /// <remarks/>
        ISO8601Basic,
        
        /// <remarks/>
        ISO8601Gregorian,
        
        /// <remarks/>
        ISO8601BasicDateOnly,
        
        /// <remarks/>
        Dropdown,
        
        /// <remarks/>
        RadioButtons,
        
        /// <remarks/>
        Hyperlink,
        
        /// <remarks/>
        Image,
        
        /// <remarks/>
        TRUE,
        
        /// <remarks/>
        FALSE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum DisplayModeType {
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        Small,
        
        /// <remarks/>
        Medium,
        
        /// <remarks/>
        Large,
        
        /// <remarks/>
        Text,
        
        /// <remarks/>
        Menu,
        
        /// <remarks/>
        Menu16,
        
        /// <remarks/>
        Menu32,
        
        /// <remarks/>
        Thin,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ElementDimensionsType {
        
        /// <remarks/>
        Size16by16,
        
        /// <remarks/>
        Size32by32,
        
        /// <remarks/>
        Size48by48,
        
        /// <remarks/>
        Size64by48,
        
        /// <remarks/>
        Size72by96,
        
        /// <remarks/>
        Size96by72,
        
        /// <remarks/>
        Size96by96,
        
        /// <remarks/>
        Size128by128,
        
        /// <remarks/>
        Size190by30,
        
        /// <remarks/>
        Size190by40,
        
        /// <remarks/>
        Size190by50,
        
        /// <remarks/>
        Size190by60,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum ErrorHandling {
        
        /// <remarks/>
        Return,
        
        /// <remarks/>
        Continue,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum EventReceiverScope {
        
        /// <remarks/>
        Site,
        
        /// <remarks/>
        Web,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum EventReceiverSynchronization {
        
        /// <remarks/>
        Synchronous,
        
        /// <remarks/>
        Asynchronous,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum EventReceiverType {
        
        /// <remarks/>
        ItemAdding,
        
        /// <remarks/>
        ItemUpdating,
        
        /// <remarks/>
        ItemDeleting,
        
        /// <remarks/>
        ItemCheckingIn,
        
        /// <remarks/>
        ItemCheckingOut,
        
        /// <remarks/>
        ItemUncheckingOut,
        
        /// <remarks/>
        ItemAttachmentAdding,
        
        /// <remarks/>
        ItemAttachmentDeleting,
        
        /// <remarks/>
        ItemFileMoving,
        
        /// <remarks/>
        FieldAdding,
        
        /// <remarks/>
        FieldUpdating,
        
        /// <remarks/>
        FieldDeleting,
        
        /// <remarks/>
        ListAdding,
        
        /// <remarks/>
        ListDeleting,
        
        /// <remarks/>
        SiteDeleting,
        
        /// <remarks/>
        WebDeleting,
        
        /// <remarks/>
        WebMoving,
        
        /// <remarks/>
        WebAdding,
        
        /// <remarks/>
        WorkflowStarting,
        
        /// <remarks/>
        WorkflowLoading,
        
        /// <remarks/>
        WorkflowUnloading,
        
        /// <remarks/>
        ItemAdded,
        
        /// <remarks/>
        ItemUpdated,
        
        /// <remarks/>
        ItemDeleted,
        
        /// <remarks/>
        ItemCheckedIn,
        
        /// <remarks/>
        ItemCheckedOut,
        
        /// <remarks/>
        ItemUncheckedOut,
        
        /// <remarks/>
        ItemAttachmentAdded,
        
        /// <remarks/>
        ItemAttachmentDeleted,
        
        /// <remarks/>
        ItemFileMoved,
        
        /// <remarks/>
        ItemFileConverted,
        
        /// <remarks/>
        FieldAdded,
        
        /// <remarks/>
        FieldUpdated,
        
        /// <remarks/>
        FieldDeleted,
        
        /// <remarks/>
        ListAdded,
        
        /// <remarks/>
        ListDeleted,
        
        /// <remarks/>
        SiteDeleted,
        
        /// <remarks/>
        WebDeleted,
        
        /// <remarks/>
        WebMoved,
        
        /// <remarks/>
        WebProvisioned,
        
        /// <remarks/>
        WorkflowStarted,
        
        /// <remarks/>
        WorkflowPostponed,
        
        /// <remarks/>
        WorkflowCompleted,
        
        /// <remarks/>
        EmailReceived,
        
        /// <remarks/>
        ContextEvent,
        
        /// <remarks/>
        ContextLookupReceivers,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum FeatureScope {
        
        /// <remarks/>
        Farm,
        
        /// <remarks/>
        WebApplication,
        
        /// <remarks/>
        Site,
        
        /// <remarks/>
        Web,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum FieldControlImplementationType {
        
        /// <remarks/>
        Caml,
        
        /// <remarks/>
        Control,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum FileGhostType {
        
        /// <remarks/>
        Ghostable,
        
        /// <remarks/>
        GhostableInLibrary,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sharepoint/")]
    public enum FileLevelType {
        
        /// <remarks/>
        Draft,
    }
}

#pragma warning restore 1591

// 
// The types that the FlexWiki edit service proxy (EditService.cs) names: the topic and namespace
// values that travel in its messages, and the events of its asynchronous methods.
// 

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.flexwiki.com/webservices/")]
public abstract class ReflectedValueSource {
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.flexwiki.com/webservices/")]
public class ContentBase {
    
    /// <summary>
    /// Private backing field; XmlSerializer reads and writes the public Namespace property, not
    /// this field.
    /// </summary>
    private string namespaceField;
    
    /// <remarks/>
    public string Namespace {
        // Returns the stored value unchanged; it is null until set.
        get {
            return this.namespaceField;
        }
        // A public setter is needed for XmlSerializer to fill this value when a message is read.
        set {
            this.namespaceField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.flexwiki.com/webservices/")]
public class TopicName : ReflectedValueSource {
    
    /// <summary>
    /// Backing field for Name; it stays null unless it is set or read from a message.
    /// </summary>
    private string nameField;
    
    /// <summary>
    /// TopicName keeps its own namespace field, because it derives from ReflectedValueSource and
    /// not from ContentBase.
    /// </summary>
    private string namespaceField;
    
    /// <remarks/>
    public string Name {
        // Plain accessor; no trimming or validation happens here or in the setter.
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public string Namespace {
        // Together with Name, this gives the pair that names a topic. AbsoluteTopicName adds no
        // members to it.
        get {
            return this.namespaceField;
        }
        set {
            this.namespaceField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.flexwiki.com/webservices/")]
public class AbsoluteTopicName : TopicName {
}

/// <remarks/>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.flexwiki.com/webservices/")]
public class WikiVersion {
}

/// <remarks/>
public delegate void CanEditCompletedEventHandler(object sender, CanEditCompletedEventArgs e);

/// <remarks/>
public class CanEditCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// The results array is not kept. Only the exception, the cancelled flag and the user state
    /// reach AsyncCompletedEventArgs, so a handler sees Error, Cancelled and UserState and nothing
    /// else.
    /// </summary>
    internal CanEditCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetAllNamespacesCompletedEventHandler(object sender, GetAllNamespacesCompletedEventArgs e);

/// <remarks/>
public class GetAllNamespacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// Internal, so only code in this assembly, such as the proxy, creates these arguments;
    /// handlers only receive them.
    /// </summary>
    internal GetAllNamespacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetAllTopicsCompletedEventHandler(object sender, GetAllTopicsCompletedEventArgs e);

/// <remarks/>
public class GetAllTopicsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// Same shape as the others: the results passed in are dropped, so these arguments carry no
    /// topic list.
    /// </summary>
    internal GetAllTopicsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetDefaultNamespaceCompletedEventHandler(object sender, GetDefaultNamespaceCompletedEventArgs e);

/// <remarks/>
public class GetDefaultNamespaceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// A handler should check Error before relying on the call's outcome; Cancelled is true when
    /// the call was cancelled.
    /// </summary>
    internal GetDefaultNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetHtmlForTopicCompletedEventHandler(object sender, GetHtmlForTopicCompletedEventArgs e);

/// <remarks/>
public class GetHtmlForTopicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// UserState returns the object given when the asynchronous call started, which lets one
    /// handler tell concurrent calls apart.
    /// </summary>
    internal GetHtmlForTopicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetHtmlForTopicVersionCompletedEventHandler(object sender, GetHtmlForTopicVersionCompletedEventArgs e);

/// <remarks/>
public class GetHtmlForTopicVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// Like the GetHtmlForTopic arguments, this passes only the three base values on.
    /// </summary>
    internal GetHtmlForTopicVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetPreviewForTopicCompletedEventHandler(object sender, GetPreviewForTopicCompletedEventArgs e);

/// <remarks/>
public class GetPreviewForTopicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// The preview call's arguments follow the same pattern: exception, cancellation and user state
    /// only.
    /// </summary>
    internal GetPreviewForTopicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetTextForTopicCompletedEventHandler(object sender, GetTextForTopicCompletedEventArgs e);

/// <remarks/>
public class GetTextForTopicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// Text results passed to this constructor are discarded along with the rest of the array.
    /// </summary>
    internal GetTextForTopicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetVersionsForTopicCompletedEventHandler(object sender, GetVersionsForTopicCompletedEventArgs e);

/// <remarks/>
public class GetVersionsForTopicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// The version list passed in is not stored, so handlers get only the completion status.
    /// </summary>
    internal GetVersionsForTopicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void GetWikiVersionCompletedEventHandler(object sender, GetWikiVersionCompletedEventArgs e);

/// <remarks/>
public class GetWikiVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    /// <summary>
    /// The two delegates that follow use AsyncCompletedEventArgs directly, since no derived class
    /// is declared for them.
    /// </summary>
    internal GetWikiVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public delegate void RestoreTopicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

/// <remarks/>
public delegate void SetTextForTopicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

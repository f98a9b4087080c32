using System;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Microsoft.IW
{
    /// <summary>
    /// Helper class that carries information about an action on a web part
    /// </summary>
    [Serializable()]
    public class WebPartAction
    {
        /// <summary>
        /// This is the reference to the web part that you want to perform the action on
        /// </summary>
        [field: XmlIgnoreAttribute]
        public WebPart wp = null;

        /// <summary>
        /// What action type to perform on the web part
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ActionType Action;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assemblyName = string.Empty;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string className = string.Empty;

        public class PropertyRoot
        {
            /// <summary>
            /// XmlElement on the array writes each item as a repeated Property element directly
            /// inside Properties, with no extra array wrapper.
            /// </summary>
            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public OneProperty[] Property;
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PropertyRoot Properties;

        /// <summary>
        /// This is the name of the zone that this web part is being added or moved to
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zoneID = string.Empty;

        /// <summary>
        /// This is the index within the zone for this web part if the web part is being added or moved
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int zoneIndex = 0;

        /// <summary>
        /// This is the type of template web part to create.  The name of the web part is used to create the
        /// actual web part instance
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string typeName = string.Empty;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; wp stays null after XML
        /// deserialization because it is ignored.
        /// </summary>
        public WebPartAction()
        {
        }

        /// <summary>
        /// The constructor that takes the web part being dealt with and the action that was performed on it
        /// </summary>
        public WebPartAction(WebPart wp, ActionType Action)
        {
            this.wp = wp;
            this.Action = Action;
        }

        /// <summary>
        /// Per the field comments, zoneID and zoneIndex apply to Add and Move; the shorter
        /// constructor leaves them empty and 0.
        /// </summary>
        public WebPartAction(WebPart wp, ActionType Action, string zoneID, int zoneIndex)
        {
            this.wp = wp;
            this.Action = Action;
            this.zoneID = zoneID;
            this.zoneIndex = zoneIndex;
        }
        
        /// <summary>
        /// The enumeration that lists the different actions that can be performed on the web part
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// XmlSerializer stores these by name and binary formatters by value, so renaming or
            /// reordering changes how stored data reads back.
            /// </summary>
            Add,
            Delete,
            Move
        }

        /// <summary>
        /// Only formatter-based deserialization calls this, before any field is set; XmlSerializer
        /// ignores it. Debug.WriteLine output exists only in DEBUG builds.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        internal void OnDeserializingMethod(StreamingContext context)
        {
            System.Diagnostics.Debug.WriteLine(context);
            System.Diagnostics.Debug.WriteLine(context.State.ToString());
        }

        public class OneProperty
        {
            /// <summary>
            /// Key and Value are written as attributes on each Property element.
            /// </summary>
            [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Key = string.Empty;
            [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Value = string.Empty;
        }
    }
}

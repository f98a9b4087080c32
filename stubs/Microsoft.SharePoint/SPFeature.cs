// Stand-in for SharePoint's features: definitions come from the feature.xml files installed beside
// the program (FEATURES/), activations are kept in the content file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Activations are Feature elements, with Property children, under the element that an
    /// SPFeatureCollection wraps, and definitions are matched by Id among the feature.xml files.
    /// Adding or removing a feature first looks up its definition, so a feature that is not
    /// installed throws before anything changes. It then creates the receiver named by
    /// ReceiverClass and ReceiverAssembly, calls it and saves the content file.
    /// </summary>
    public abstract class SPFeatureReceiver
    {
        public abstract void FeatureActivated(SPFeatureReceiverProperties properties);
        public abstract void FeatureDeactivating(SPFeatureReceiverProperties properties);
        public abstract void FeatureInstalled(SPFeatureReceiverProperties properties);
        public abstract void FeatureUninstalling(SPFeatureReceiverProperties properties);
    }

    public class SPFeatureReceiverProperties
    {
        private readonly SPFeature feature;

        internal SPFeatureReceiverProperties(SPFeature feature)
        {
            this.feature = feature;
        }

        public SPFeature Feature
        {
            get { return feature; }
        }

        public SPFeatureDefinition Definition
        {
            get { return feature.Definition; }
        }
    }

    public class SPFeature
    {
        private readonly object parent;
        private readonly XElement activation;
        private readonly SPFeatureDefinition definition;

        internal SPFeature(object parent, XElement activation, XElement definition)
        {
            this.parent = parent;
            this.activation = activation;
            this.definition = new SPFeatureDefinition(definition);
        }

        /// <summary>
        /// The SPWeb, SPSite or SPWebApplication that the feature is activated on.
        /// </summary>
        public object Parent
        {
            get { return parent; }
        }

        public SPFeatureDefinition Definition
        {
            get { return definition; }
        }

        /// <summary>
        /// The properties of feature.xml, overridden by those given at activation.
        /// </summary>
        public SPFeaturePropertyCollection Properties
        {
            get
            {
                SPFeaturePropertyCollection properties = definition.Properties;
                foreach (XElement property in activation.Elements("Property"))
                    properties.Set(SPContent.Attr(property, "Key"), SPContent.Attr(property, "Value"));
                return properties;
            }
        }
    }

    /// <summary>
    /// An installed feature.xml.
    /// </summary>
    public class SPFeatureDefinition
    {
        private readonly XElement element;

        internal SPFeatureDefinition(XElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// The &lt;Properties&gt;&lt;Property Key Value /&gt; of feature.xml.
        /// </summary>
        public SPFeaturePropertyCollection Properties
        {
            get
            {
                SPFeaturePropertyCollection properties = new SPFeaturePropertyCollection();
                foreach (XElement property in element.Elements().Where(e => e.Name.LocalName == "Properties").Elements().Where(e => e.Name.LocalName == "Property"))
                    properties.Set(SPContent.Attr(property, "Key"), SPContent.Attr(property, "Value"));
                return properties;
            }
        }
    }

    public class SPFeaturePropertyCollection
    {
        private readonly Dictionary<string, SPFeatureProperty> properties = new Dictionary<string, SPFeatureProperty>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The property with that key, or null.
        /// </summary>
        public SPFeatureProperty this[string key]
        {
            get
            {
                SPFeatureProperty property;
                return properties.TryGetValue(key, out property) ? property : null;
            }
        }

        internal void Set(string key, string value)
        {
            properties[key] = new SPFeatureProperty(key, value);
        }
    }

    public class SPFeatureProperty
    {
        private readonly string name, value;

        internal SPFeatureProperty(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
        }

        public string Value
        {
            get { return value; }
        }
    }

    /// <summary>
    /// The features activated on one web, or on one site collection.
    /// </summary>
    public class SPFeatureCollection
    {
        private readonly object parent;
        private readonly XElement element;

        internal SPFeatureCollection(object parent, XElement element)
        {
            this.parent = parent;
            this.element = element;
        }

        private XElement Activation(Guid featureId)
        {
            return element.Elements("Feature").FirstOrDefault(f => new Guid(SPContent.Attr(f, "Id")) == featureId);
        }

        public SPFeature this[Guid featureId]
        {
            get
            {
                XElement activation = Activation(featureId);
                return activation == null ? null : new SPFeature(parent, activation, Definition(featureId));
            }
        }

        public SPFeature Add(Guid featureId, bool force)
        {
            return Add(featureId, force, new Dictionary<string, string>());
        }

        /// <summary>
        /// Records the activation with its properties, then runs the receiver's FeatureActivated;
        /// when that throws, the activation is taken back.
        /// </summary>
        internal SPFeature Add(Guid featureId, bool force, IDictionary<string, string> properties)
        {
            XElement definition = Definition(featureId);
            if (Activation(featureId) != null && !force)
                throw new InvalidOperationException(string.Format("Feature '{0}' is already activated at scope '{1}'.", featureId, SPContent.Attr(element, "Url")));
            Activation(featureId)?.Remove();
            XElement activation = new XElement("Feature", new XAttribute("Id", featureId),
                properties.Select(p => new XElement("Property", new XAttribute("Key", p.Key), new XAttribute("Value", p.Value))));
            element.Add(activation);
            SPFeature feature = new SPFeature(parent, activation, definition);
            try
            {
                SPFeatureReceiver receiver = Receiver(definition);
                if (receiver != null)
                    receiver.FeatureActivated(new SPFeatureReceiverProperties(feature));
            }
            catch
            {
                activation.Remove();
                SPContent.Save();
                throw;
            }
            SPContent.Save();
            return feature;
        }

        /// <summary>
        /// Runs the receiver's FeatureDeactivating, then drops the activation.
        /// </summary>
        public void Remove(Guid featureId, bool force)
        {
            XElement definition = Definition(featureId);
            XElement activation = Activation(featureId);
            if (activation == null && !force)
                throw new InvalidOperationException(string.Format("Feature '{0}' is not activated at this scope.", featureId));
            SPFeatureReceiver receiver = Receiver(definition);
            if (receiver != null)
                receiver.FeatureDeactivating(new SPFeatureReceiverProperties(new SPFeature(parent, activation ?? new XElement("Feature"), definition)));
            Activation(featureId)?.Remove();
            SPContent.Save();
        }

        private static XElement Definition(Guid featureId)
        {
            XElement definition = SPContent.FeatureDefinition(featureId);
            if (definition == null)
                throw new InvalidOperationException(string.Format("Feature '{0}' is not installed in this farm.", featureId));
            return definition;
        }

        private static SPFeatureReceiver Receiver(XElement definition)
        {
            string type = SPContent.Attr(definition, "ReceiverClass");
            if (type.Length == 0)
                return null;
            return (SPFeatureReceiver)Activator.CreateInstance(Type.GetType(type + ", " + SPContent.Attr(definition, "ReceiverAssembly"), true), true);
        }
    }

    public enum SPEventReceiverType
    {
        ItemAdded = 10001,
        ItemUpdated = 10002
    }

    /// <summary>
    /// The event receivers registered on a list. They are kept, not run: their assemblies are not
    /// part of the program.
    /// </summary>
    public class SPEventReceiverDefinitionCollection
    {
        private readonly XElement list;

        internal SPEventReceiverDefinitionCollection(XElement list)
        {
            this.list = list;
        }

        public void Add(SPEventReceiverType receiverType, string assembly, string className)
        {
            list.Add(new XElement("Receiver", new XAttribute("Type", receiverType), new XAttribute("Assembly", assembly), new XAttribute("Class", className)));
            SPContent.Save();
        }
    }
}

// Stand-in for SharePoint's features: definitions come from the feature.xml files installed beside
// the program (FEATURES/), activations are kept in the content file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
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
    }

    public class SPFeature
    {
        private readonly object parent;

        internal SPFeature(object parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The SPWeb or SPSite that the feature is activated on.
        /// </summary>
        public object Parent
        {
            get { return parent; }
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
            get { return Activation(featureId) == null ? null : new SPFeature(parent); }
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
            SPFeature feature = new SPFeature(parent);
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
            if (Activation(featureId) == null && !force)
                throw new InvalidOperationException(string.Format("Feature '{0}' is not activated at this scope.", featureId));
            SPFeatureReceiver receiver = Receiver(definition);
            if (receiver != null)
                receiver.FeatureDeactivating(new SPFeatureReceiverProperties(new SPFeature(parent)));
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

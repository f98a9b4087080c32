// Stand-in for stsadm -o activatefeature / deactivatefeature.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint;

namespace SharePointHost
{
    public static class Features
    {
        /// <summary>
        /// Finds the installed feature whose receiver is the given type, and activates or
        /// deactivates it on the web, site collection or web application at the URL, as its Scope says.
        /// </summary>
        public static void Run(bool activate, string receiverType, string url, IDictionary<string, string> properties)
        {
            System.Xml.Linq.XElement definition = SPContent.FeatureDefinitions().FirstOrDefault(f =>
                SPContent.Attr(f, "ReceiverClass") == receiverType || SPContent.Attr(f, "ReceiverClass").EndsWith("." + receiverType));
            if (definition == null)
                throw new ArgumentException("No installed feature has the receiver " + receiverType);
            Guid id = new Guid(SPContent.Attr(definition, "Id"));

            SPSite site = new SPSite(url);
            string scope = SPContent.Attr(definition, "Scope");
            SPFeatureCollection features = scope == "WebApplication" ? site.WebApplication.Features : scope == "Site" ? site.Features : site.OpenWeb().Features;
            if (activate)
                features.Add(id, false, properties);
            else
                features.Remove(id, false);
        }
    }
}

// Stand-in for SharePoint's _vti_bin WCF hosting: a self-hosted ServiceHost for each .svc file of
// the web root's _vti_bin folder, at that file's URL on the host's port.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Microsoft.SharePoint.Client.Services;

namespace SharePointHost
{
    internal static class Services
    {
        /// <summary>
        /// The service's BasicHttpBindingServiceMetadataExchangeEndpoint attribute gives it its
        /// endpoint. Mono's ServiceHost takes no behavior attribute from the service class but
        /// ServiceBehavior, so it is added here; the others are left out (Mono's
        /// AspNetCompatibilityRequirements behavior throws NotImplementedException). Mono's
        /// HttpListener shares the port with the host's own listener, the longer prefix taking
        /// the request.
        /// </summary>
        internal static List<ServiceHost> Open(int port, string webRoot)
        {
            List<ServiceHost> hosts = new List<ServiceHost>();
            string folder = Path.Combine(webRoot, "_vti_bin");
            foreach (string svc in Directory.GetFiles(folder, "*.svc", SearchOption.AllDirectories))
            {
                string service = Regex.Match(File.ReadAllText(svc), "Service=\"([^\"]*)\"").Groups[1].Value;
                Type type = Type.GetType(service, true);
                ServiceHost host = new ServiceHost(type, new Uri(string.Format("http://127.0.0.1:{0}/_vti_bin/{1}", port, svc.Substring(folder.Length + 1))));
                foreach (BasicHttpBindingServiceMetadataExchangeEndpointAttribute endpoint in type.GetCustomAttributes(typeof(BasicHttpBindingServiceMetadataExchangeEndpointAttribute), true))
                    host.Description.Behaviors.Add(endpoint);
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }
    }
}

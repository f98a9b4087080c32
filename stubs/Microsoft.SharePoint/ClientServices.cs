// Stand-in for SharePoint's client services: the attribute that gives a _vti_bin WCF service its
// basic HTTP endpoint.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Microsoft.SharePoint.Client.Services
{
    /// <summary>
    /// Adds a BasicHttpBinding endpoint for each of the service's contracts at the host's base
    /// address. The binding matches the host name exactly, so that Mono listens on the base
    /// address's own IP address and port (for a wildcard it binds 0.0.0.0, which the host's own
    /// listener on 127.0.0.1 and the same port blocks).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BasicHttpBindingServiceMetadataExchangeEndpointAttribute : Attribute, IServiceBehavior
    {
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (Type contract in serviceDescription.ServiceType.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)))
                serviceHostBase.AddServiceEndpoint(contract.FullName, new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, string.Empty);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}

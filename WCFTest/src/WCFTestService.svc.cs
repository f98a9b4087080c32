/*
 * Two WCF services answer the same GetData call by echoing the caller's message together with the
 * server's local time. Each interface maps an HTTP GET on "/GetData?message=..." to its method and
 * returns the result as JSON.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Web;
using Microsoft.SharePoint.Client.Services;

namespace WCFTest
{
    /// <summary>
    /// Required mode means the service fails to activate unless ASP.NET compatibility is turned on
    /// in the hosting configuration.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Required)]
    [Microsoft.SharePoint.Client.Services.BasicHttpBindingServiceMetadataExchangeEndpointAttribute]
    public class WCFTestService : IWCFTestService
    {
        public string GetData(string message)
        {
            // A null message formats as an empty string, and the time uses the server's local
            // clock and current culture.
            return string.Format("You entered: {0}, Entered on: {1}", message, DateTime.Now.ToString());
        }
    }

    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Required)]
    [Microsoft.SharePoint.Client.Services.BasicHttpBindingServiceMetadataExchangeEndpointAttribute]
    public class CKSWCFService : ICKSWCFService
    {
        public string GetData(string message)
        {
            return string.Format("You entered: {0}, Entered on: {1}", message, DateTime.Now.ToString());
        }
    }

    [ServiceContract]
    public interface ICKSWCFService
    {
        /// <summary>
        /// The message value is bound to the parameter by name, and Bare returns the reply as a
        /// plain JSON string with no wrapper object.
        /// </summary>
        [WebGet(UriTemplate = "/GetData?message={message}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [OperationContract]
        string GetData(string message);
    }

    [ServiceContract]
    public interface IWCFTestService
    {

        [OperationContract]
        [WebGet(UriTemplate = "/GetData?message={message}", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        string GetData(string message);

    }
}

namespace SharePointConsoleApplication1.WCFTestServiceReference {
    using System;

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WCFTestServiceReference.IWCFTestService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IWCFTestService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFTestService/GetData", ReplyAction="http://tempuri.org/IWCFTestService/GetDataResponse")]
        string GetData(string message);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WCFTestServiceClient : System.ServiceModel.ClientBase<IWCFTestService>, IWCFTestService {
        
        public WCFTestServiceClient() {
        }

       public WCFTestServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public string GetData(string message) {
            return base.Channel.GetData(message);
        }
    }
}

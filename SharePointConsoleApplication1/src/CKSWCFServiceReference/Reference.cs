namespace SharePointConsoleApplication1.CKSWCFServiceReference {
    using System;

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CKSWCFServiceReference.ICKSWCFService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ICKSWCFService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICKSWCFService/GetData", ReplyAction="http://tempuri.org/ICKSWCFService/GetDataResponse")]
        string GetData(string message);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CKSWCFServiceClient : System.ServiceModel.ClientBase<ICKSWCFService>, ICKSWCFService {
        
        public CKSWCFServiceClient() {
        }

        public string GetData(string message) {
            return base.Channel.GetData(message);
        }
    }
}

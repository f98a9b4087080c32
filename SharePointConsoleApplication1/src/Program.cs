/*
 * Calls two SharePoint-hosted WCF services from the console, sending a fixed string to each
 * GetData operation, printing the reply and waiting for Enter. Main runs the path that reads
 * bindings and endpoints from application configuration, while CallWithNtlmBinding builds an NTLM
 * binding in code.
 */
using System;
using SharePointConsoleApplication1.WCFTestServiceReference;
using SharePointConsoleApplication1.CKSWCFServiceReference;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Principal;

namespace SharePointConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            new Program().CallConfiguredServices();
        }

        public void CallWithNtlmBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            
            // TransportCredentialOnly sends NTLM credentials over plain HTTP without encrypting
            // messages, which suits the http address below.
            binding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;

            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;

            EndpointAddress address = new EndpointAddress("http://sp.example/_vti_bin/WCFTest/WCFTestService.svc");

            WCFTestServiceClient proxy = new WCFTestServiceClient(binding, address);

            // Lets the service act as the calling Windows user.
            proxy.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;


            string res = proxy.GetData("Some Text");
            proxy.Close();
            Console.WriteLine(res);
            // Keeps the console open until Enter is pressed.
            Console.ReadLine();
        }

        public void CallConfiguredServices()
        {
            // normal WCFService
            WCFTestServiceClient proxy = new WCFTestServiceClient();
            // Set before the first call, because client credentials become read-only once the
            // channel opens.
            proxy.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            
            string res = proxy.GetData("Some more Text");
            proxy.Close();
            Console.WriteLine(res);
            Console.ReadLine();



            // CKSWCFService
            CKSWCFServiceClient cksProxy = new CKSWCFServiceClient();
            cksProxy.ClientCredentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
           
            string cksRes = cksProxy.GetData("Some qualaro Text");
            cksProxy.Close();
            Console.WriteLine(cksRes);
            Console.ReadLine();

        }

    }
}

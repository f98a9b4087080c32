// Stand-in for the SharePoint web front end and stsadm: serves the content file's sites over HTTP
// on 127.0.0.1 through Mono's ASP.NET, and activates or deactivates features.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SharePointHost
{
    /// <summary>
    /// Reads the arguments as name-value pairs and stores the full path given by --content in the
    /// app domain's data. It then either serves on --port (8080 if absent) until killed, or
    /// activates or deactivates a feature; anything else prints usage and returns 1.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// serve --port P --content FILE
        /// activate|deactivate --feature RECEIVERTYPE --url URL [--property K=V]... [--content FILE]
        /// </summary>
        public static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : string.Empty;
            Dictionary<string, string> options = new Dictionary<string, string>();
            Dictionary<string, string> properties = new Dictionary<string, string>();
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--property")
                {
                    string[] pair = args[i + 1].Split(new char[] { '=' }, 2);
                    properties[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
                }
                else
                    options[args[i].TrimStart('-')] = args[i + 1];
            }
            if (options.ContainsKey("content"))
                AppDomain.CurrentDomain.SetData("SP_CONTENT", System.IO.Path.GetFullPath(options["content"]));

            switch (command)
            {
                case "serve":
                    int port = options.ContainsKey("port") ? int.Parse(options["port"]) : 8080;
                    using (Server.Start(port, Microsoft.SharePoint.SPContent.Path))
                    {
                        Console.WriteLine("Serving http://127.0.0.1:{0}/ - press Ctrl+C to stop.", port);
                        Thread.Sleep(Timeout.Infinite);
                    }
                    return 0;
                case "activate":
                case "deactivate":
                    if (!options.ContainsKey("feature") || !options.ContainsKey("url"))
                        break;
                    Features.Run(command == "activate", options["feature"], options["url"], properties);
                    Console.WriteLine("Operation completed successfully.");
                    return 0;
            }
            Console.WriteLine("Usage: SharePointHost.exe serve --port P --content FILE");
            Console.WriteLine("       SharePointHost.exe activate|deactivate --feature RECEIVERTYPE --url URL [--property K=V]... [--content FILE]");
            return 1;
        }
    }
}

// Stand-in for a FlexWiki server's edit web service (editservice.asmx): answers the SOAP calls
// GetAllTopics, GetVersionsForTopic and GetHtmlForTopicVersion on 127.0.0.1 from files in a
// folder, where FOLDER/<Namespace>/<Topic>/<version>.html is the topic's HTML at that version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace FlexWiki
{
    public sealed class Server : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Wiki = "http://www.flexwiki.com/webservices/";
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public Server(int port, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// --port P --folder DIR
        /// </summary>
        public static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-')] = args[i + 1];
            if (!options.ContainsKey("folder"))
            {
                Console.WriteLine("Usage: FlexWiki.exe --port P --folder DIR   (DIR/<Namespace>/<Topic>/<version>.html)");
                return 1;
            }
            int port = options.ContainsKey("port") ? int.Parse(options["port"]) : 8081;
            using (new Server(port, options["folder"]))
            {
                Console.WriteLine("Serving http://127.0.0.1:{0}/editservice.asmx - press Ctrl+C to stop.", port);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.Abort();
                }
            }
        }

        /// <summary>
        /// A call's answer is its Response element holding the Result; a call that fails answers
        /// a SOAP fault with the error's message.
        /// </summary>
        private void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            if (!context.Request.Url.AbsolutePath.EndsWith("/editservice.asmx", StringComparison.OrdinalIgnoreCase))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            string method = call.Name.LocalName;
            XElement answer;
            try
            {
                answer = new XElement(Wiki + (method + "Response"), new XElement(Wiki + (method + "Result"), Answer(method, call)));
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                // The faultstring is the bare exception message, whereas an ASP.NET .asmx service
                // puts "Server was unable to process request. ---> " before it.
                answer = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message), new XElement("detail"));
            }
            XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer));
            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private object Answer(string method, XElement call)
        {
            switch (method)
            {
                case "GetAllTopics":
                    string ns = (string)call.Element(Wiki + "cb").Element(Wiki + "Namespace");
                    return Directory.GetDirectories(Path.Combine(folder, ns)).Select(Path.GetFileName).OrderBy(t => t, StringComparer.Ordinal)
                        .Select(t => new XElement(Wiki + "AbsoluteTopicName", new XElement(Wiki + "Name", t), new XElement(Wiki + "Namespace", ns)));
                case "GetVersionsForTopic":
                    return Directory.GetFiles(TopicFolder(call), "*.html").Select(Path.GetFileNameWithoutExtension)
                        .OrderByDescending(v => v, StringComparer.Ordinal).Select(v => new XElement(Wiki + "string", v));
                case "GetHtmlForTopicVersion":
                    return File.ReadAllText(Path.Combine(TopicFolder(call), (string)call.Element(Wiki + "version") + ".html"));
                // Calls such as GetTextForTopic or SetTextForTopic, which the FlexWiki edit
                // service also answers, get a SOAP fault here.
                default:
                    throw new NotSupportedException(string.Format("{0} is not served by this stand-in.", method));
            }
        }

        /// <summary>
        /// The folder of the call's topicName: its namespace's folder, then its name.
        /// </summary>
        private string TopicFolder(XElement call)
        {
            XElement topic = call.Element(Wiki + "topicName");
            return Path.Combine(folder, (string)topic.Element(Wiki + "Namespace"), (string)topic.Element(Wiki + "Name"));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

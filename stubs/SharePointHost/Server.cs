// Stand-in for the SharePoint web front end: an HttpListener on 127.0.0.1 that hands every
// request to Mono's ASP.NET, hosted in-process in its own application domain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace SharePointHost
{
    public sealed class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly AspNetHost host;
        private readonly List<ServiceHost> services;

        private Server(int port, string contentPath, string webRoot)
        {
            host = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", webRoot);
            host.Configure(Path.GetFullPath(contentPath), port);
            // Listens only on the loopback address at the given port, whereas a SharePoint front
            // end is reached through the bindings of its IIS site.
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            services = Services.Open(port, webRoot);
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The web root holds web.config, the bin folder with the host and the parts, and the
        /// _layouts, _controltemplates and _vti_bin folders that the build copies from the parts;
        /// by default it is the folder above the host's own bin folder.
        /// </summary>
        public static Server Start(int port, string contentPath, string webRoot = null)
        {
            return new Server(port, contentPath, webRoot ?? Path.GetDirectoryName(Path.GetDirectoryName(typeof(Server).Assembly.Location)));
        }

        /// <summary>
        /// Requests are served one at a time, so the content file has one writer.
        /// </summary>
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
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            byte[] body;
            using (MemoryStream buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in request.Headers.AllKeys)
                headers[name] = request.Headers[name];

            Response response = host.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'), headers, body,
                request.RemoteEndPoint.Address.ToString());

            HttpListenerResponse output = context.Response;
            output.StatusCode = response.Status;
            foreach (KeyValuePair<string, string> header in response.Headers)
            {
                // The body goes out whole with its length set from the buffer below, so
                // Content-Length and Transfer-Encoding from ASP.NET are dropped; unlike IIS, this
                // host never sends a chunked response.
                if (string.Equals(header.Key, "Content-Length", StringComparison.OrdinalIgnoreCase) || string.Equals(header.Key, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                    output.ContentType = header.Value;
                else
                    output.Headers.Add(header.Key, header.Value);
            }
            output.ContentLength64 = response.Body.Length;
            output.OutputStream.Write(response.Body, 0, response.Body.Length);
            output.Close();
        }

        public void Dispose()
        {
            listener.Close();
            services.ForEach(service => service.Close());
            host.Stop();
        }
    }

    [Serializable]
    public sealed class Response
    {
        public int Status = 200;
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        public byte[] Body;
    }

    /// <summary>
    /// Lives in the ASP.NET application domain and runs each request through HttpRuntime.
    /// </summary>
    public sealed class AspNetHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        internal static int Port;

        public void Configure(string contentPath, int port)
        {
            AppDomain.CurrentDomain.SetData("SP_CONTENT", contentPath);
            Port = port;
        }

        /// <summary>
        /// Closes ASP.NET in its own domain: in the caller's domain HttpRuntime would take over
        /// the configuration system.
        /// </summary>
        public void Stop()
        {
            HttpRuntime.Close();
        }

        public Response Process(string verb, string path, string query, Dictionary<string, string> headers, byte[] body, string remoteAddress)
        {
            WorkerRequest request = new WorkerRequest(verb, path, query, headers, body, remoteAddress);
            try
            {
                HttpRuntime.ProcessRequest(request);
            }
            catch (ThreadAbortException)
            {
                // After a page caught Response.Redirect's abort, Mono's pipeline can let a later
                // request's abort out here; the request still runs to its end.
                Thread.ResetAbort();
            }
            request.Done.WaitOne();
            return request.Response;
        }
    }

    /// <summary>
    /// Carries the verb, the headers and the posted body in, and the status, headers and body out.
    /// </summary>
    internal sealed class WorkerRequest : SimpleWorkerRequest
    {
        private readonly string verb, path, query, remoteAddress;
        private readonly Dictionary<string, string> headers;
        private readonly byte[] body;
        private readonly MemoryStream output = new MemoryStream();
        internal readonly Response Response = new Response();
        internal readonly ManualResetEvent Done = new ManualResetEvent(false);

        internal WorkerRequest(string verb, string path, string query, Dictionary<string, string> headers, byte[] body, string remoteAddress)
            : base(path.TrimStart('/'), query, TextWriter.Null)
        {
            this.verb = verb;
            this.path = path;
            this.query = query;
            this.headers = headers;
            this.body = body;
            this.remoteAddress = remoteAddress;
        }

        public override string GetHttpVerbName() { return verb; }
        public override string GetUriPath() { return path; }
        public override string GetFilePath() { return path; }
        public override string GetPathInfo() { return string.Empty; }
        public override string GetRawUrl() { return query.Length == 0 ? path : path + "?" + query; }
        public override string GetRemoteAddress() { return remoteAddress; }
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return AspNetHost.Port; }

        public override string GetKnownRequestHeader(int index)
        {
            string value;
            return headers.TryGetValue(GetKnownRequestHeaderName(index), out value) ? value : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string value;
            return headers.TryGetValue(name, out value) ? value : null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> unknown = new List<string[]>();
            foreach (KeyValuePair<string, string> header in headers)
                if (GetKnownRequestHeaderIndex(header.Key) < 0)
                    unknown.Add(new string[] { header.Key, header.Value });
            return unknown.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription) { Response.Status = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            Response.Headers.Add(new KeyValuePair<string, string>(GetKnownResponseHeaderName(index), value));
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Response.Headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                byte[] data = new byte[length < 0 ? file.Length - offset : length];
                int read = file.Read(data, 0, data.Length);
                output.Write(data, 0, read);
            }
        }

        /// <summary>
        /// Flushing does nothing here: all output is kept in memory and handed back only after
        /// EndOfRequest, so unlike IIS, Response.Flush sends nothing to the client before the page
        /// ends.
        /// </summary>
        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            Response.Body = output.ToArray();
            Done.Set();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SharePointHost;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Parts.Tests
{
    /// <summary>
    /// A content file that the test writes, served by the SharePoint stand-in host in-process; the
    /// test's own object model calls use the same file.
    /// </summary>
    public sealed class Farm : IDisposable
    {
        /// <summary>
        /// Each farm gets its own folder, so no two tests share a content file.
        /// </summary>
        public readonly string ContentPath = Path.Combine(Programs.NewFolder(), "content.xml");
        public readonly int Port;
        private Server server;

        public Farm(string content)
        {
            File.WriteAllText(ContentPath, content);
            // The in-process object model reads the content path from this app-domain slot. The
            // slot is process-wide, which is why the assembly turns off parallel test runs.
            AppDomain.CurrentDomain.SetData("SP_CONTENT", ContentPath);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }

        public static string WebRoot
        {
            // Four levels up from the test output folder to the host's stub web root.
            get { return Path.GetFullPath(Path.Combine(Programs.Folder, "../../../../stubs/SharePointHost")); }
        }

        /// <summary>
        /// The web root that the host serves: the host's own unless the test gives another.
        /// </summary>
        public string Root { get; set; } = WebRoot;

        public string Url
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        public XElement Content
        {
            get { return XElement.Load(ContentPath); }
        }

        /// <summary>
        /// A browser of the served farm, signed in unless the login is null.
        /// </summary>
        public Browser SignIn(string login)
        {
            // The server starts only on the first sign-in, so Root must be set before then. Until
            // then nothing listens on Port.
            if (server == null)
                server = Server.Start(Port, ContentPath, Root);
            Browser browser = new Browser(Url);
            if (login != null)
                browser.Get("/_login.aspx?user=" + login);
            return browser;
        }

        public void Dispose()
        {
            if (server != null)
                server.Dispose();
        }
    }

    public sealed class Browser
    {
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly string root;
        /// <summary>
        /// Empty until the first Get, so a Post made before any Get sends only the given fields.
        /// </summary>
        private string page = string.Empty;

        public Browser(string root)
        {
            this.root = root;
        }

        public string Get(string path)
        {
            return page = Send(path, null);
        }

        /// <summary>
        /// Posts the last page's form fields back with the given ones.
        /// </summary>
        public string Post(string path, IDictionary<string, string> fields)
        {
            // Mimics a browser: submit and image inputs are left out, so the caller names the
            // button clicked, as in btnLookup.x. Unchecked checkboxes and radios are left out, and
            // checked ones without a value post "on". Only input tags are read, so select and
            // textarea values must be given in fields. Two posted inputs with the same name make
            // ToDictionary throw.
            Dictionary<string, string> form = Regex.Matches(page, "<input ([^>]*)>").Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").Cast<Match>().ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value)))
                .Where(a => a.ContainsKey("name") && (!a.ContainsKey("type") || (a["type"] != "submit" && a["type"] != "image" && ((a["type"] != "checkbox" && a["type"] != "radio") || a.ContainsKey("checked")))))
                .ToDictionary(a => a["name"], a => a.ContainsKey("value") ? a["value"] : "on");
            foreach (KeyValuePair<string, string> field in fields)
            {
                // A null value drops a field that the page would otherwise post.
                if (field.Value == null)
                    form.Remove(field.Key);
                else
                    form[field.Key] = field.Value;
            }
            return page = Send(path, string.Join("&", form.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
        }

        /// <summary>
        /// The ASP.NET callback of a control on the page, as the page's script sends it.
        /// </summary>
        public string Callback(string path, string control, string argument)
        {
            Get(path);
            // The callback answer is not a page. Restoring the page keeps the next Post on the
            // real form fields.
            string saved = page;
            string result = Post(path, new Dictionary<string, string> { { "__CALLBACKID", control }, { "__CALLBACKPARAM", argument } });
            page = saved;
            return result;
        }

        private string Send(string path, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(root + path);
            request.CookieContainer = cookies;
            // Redirects come back as they are, so tests can assert on the redirect target in the
            // body, as with AccessDenied.aspx.
            request.AllowAutoRedirect = false;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                    return ((int)((HttpWebResponse)ex.Response).StatusCode) + " " + reader.ReadToEnd();
            }
        }
    }
}

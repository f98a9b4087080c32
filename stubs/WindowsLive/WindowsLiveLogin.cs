// Stand-in for the Windows Live ID sign-in service (not rebuilt): WindowsLiveLogin, with the members
// that the sign-in handler calls, and the service's sign-in page. Its tokens name the user and are
// signed with the application's key (HMAC-SHA256); it checks no password.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI;

namespace WindowsLive
{
    /// <summary>
    /// Settings (appSettings): wll_appid, the application; wll_secret, the key that signs its
    /// tokens; wll_returnurl, where the sign-in page posts the token.
    /// </summary>
    public class WindowsLiveLogin
    {
        private readonly string appId;
        private readonly string secret;

        public WindowsLiveLogin(bool loadAppSettings)
        {
            if (loadAppSettings)
            {
                appId = ConfigurationManager.AppSettings["wll_appid"];
                secret = ConfigurationManager.AppSettings["wll_secret"];
            }
        }

        public class User
        {
            internal User(string id, bool usePersistentCookie, string context)
            {
                Id = id;
                UsePersistentCookie = usePersistentCookie;
                Context = context;
            }

            public string Id { get; private set; }

            public bool UsePersistentCookie { get; private set; }

            /// <summary>
            /// The application's context that came back with the token (appctx): the return address.
            /// </summary>
            public string Context { get; private set; }
        }

        /// <summary>
        /// The user of a login post (action=login) whose token this application's key signed;
        /// null for anything else.
        /// </summary>
        public User ProcessLogin(NameValueCollection query)
        {
            string token = query["stoken"];
            if (query["action"] != "login" || string.IsNullOrEmpty(token) || string.IsNullOrEmpty(secret))
                return null;
            int signature = token.LastIndexOf("&sig=", StringComparison.Ordinal);
            if (signature < 0 || Sign(token.Substring(0, signature)) != token.Substring(signature + 5))
                return null;
            NameValueCollection fields = HttpUtility.ParseQueryString(token.Substring(0, signature));
            if (fields["appid"] != appId || string.IsNullOrEmpty(fields["uid"]))
                return null;
            return new User(fields["uid"], fields["persist"] == "1", query["appctx"]);
        }

        /// <summary>
        /// The token that the service gives a signed-in user of this application.
        /// </summary>
        internal string IssueToken(string id, bool persist)
        {
            if (string.IsNullOrEmpty(secret))
                throw new ConfigurationErrorsException("wll_secret is not set.");
            string fields = "appid=" + HttpUtility.UrlEncode(appId) + "&uid=" + HttpUtility.UrlEncode(id) + "&persist=" + (persist ? "1" : "0");
            return fields + "&sig=" + Sign(fields);
        }

        private string Sign(string fields)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(fields))).Replace("-", "");
        }
    }

    /// <summary>
    /// The service's sign-in page (LAYOUTS/WindowsLive/Login.aspx): asks for an id and posts its
    /// token, with the application's context (appctx), to the application's return address.
    /// </summary>
    public class SignInPage : Page
    {
        private string token;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Request.HttpMethod == "POST" && !string.IsNullOrEmpty(Request.Form["login"]))
                token = new WindowsLiveLogin(true).IssueToken(Request.Form["login"], Request.Form["persist"] != null);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (token == null)
            {
                base.Render(writer);
                return;
            }
            writer.Write("<!DOCTYPE html><html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"{0}\">",
                HttpUtility.HtmlAttributeEncode(ConfigurationManager.AppSettings["wll_returnurl"]));
            writer.Write("<input type=\"hidden\" name=\"action\" value=\"login\" />");
            writer.Write("<input type=\"hidden\" name=\"stoken\" value=\"{0}\" />", HttpUtility.HtmlAttributeEncode(token));
            writer.Write("<input type=\"hidden\" name=\"appctx\" value=\"{0}\" />", HttpUtility.HtmlAttributeEncode(Request.Form["appctx"]));
            writer.Write("<noscript><input type=\"submit\" value=\"Continue\" /></noscript></form></body></html>");
        }
    }
}

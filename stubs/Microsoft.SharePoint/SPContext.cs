// Stand-in for SharePoint's request context (the site and web come from the request's URL), the
// control and page bases that read it (application pages included), and the utility classes.
using System;
using System.Web;

namespace Microsoft.SharePoint
{
    public sealed class SPContext
    {
        private readonly SPSite site;
        private readonly SPWeb web;

        /// <summary>
        /// The context acts as the request's user, even when first asked for in elevated code.
        /// </summary>
        private SPContext(string url)
        {
            site = new SPSite(url);
            site.ActingLogin = null;
            web = site.OpenWeb();
        }

        public static SPContext Current
        {
            get { return HttpContext.Current == null ? null : For(HttpContext.Current); }
        }

        /// <summary>
        /// One context per request, opened at the URL that the client asked for (the host keeps it
        /// in SPRequestUrl when it rewrites the path).
        /// </summary>
        internal static SPContext For(HttpContext context)
        {
            SPContext current = context.Items["SPContext"] as SPContext;
            if (current == null)
            {
                current = new SPContext((context.Items["SPRequestUrl"] as string) ?? context.Request.Url.AbsolutePath);
                context.Items["SPContext"] = current;
            }
            return current;
        }

        public SPSite Site
        {
            get { return site; }
        }

        public SPWeb Web
        {
            get { return web; }
        }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class SPControl : System.Web.UI.Control
    {
        public static SPWeb GetContextWeb(HttpContext context)
        {
            return SPContext.For(context).Web;
        }

        public static SPSite GetContextSite(HttpContext context)
        {
            return SPContext.For(context).Site;
        }
    }

    /// <summary>
    /// The base of the application pages under /_layouts: the context's web, and a sign-in for
    /// anonymous visitors unless the page allows them.
    /// </summary>
    public class LayoutsPageBase : System.Web.UI.Page
    {
        protected virtual bool AllowAnonymousAccess
        {
            get { return false; }
        }

        public SPWeb Web
        {
            get { return SPContext.Current.Web; }
        }

        public new SPSite Site
        {
            get { return SPContext.Current.Site; }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            if (!AllowAnonymousAccess && !User.Identity.IsAuthenticated)
                Response.Redirect("/_login.aspx?ReturnUrl=" + HttpUtility.UrlEncode((Context.Items["SPRequestUrl"] as string ?? Request.Path) + Request.Url.Query), true);
        }
    }
}

namespace Microsoft.SharePoint.ApplicationPages
{
    /// <summary>
    /// The base of the application pages that administer a web: users who may manage the web
    /// only; others get 403 Access denied.
    /// </summary>
    public class WebAdminPageBase : Microsoft.SharePoint.WebControls.LayoutsPageBase
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            if (!Web.UserIsWebAdmin)
            {
                Response.StatusCode = 403;
                Response.Write("Access denied.");
                Response.End();
            }
        }
    }
}

namespace Microsoft.SharePoint.Utilities
{
    /// <summary>
    /// SharePoint's utility methods.
    /// </summary>
    public static class SPUtility
    {
        /// <summary>
        /// An absolute URL: a server-relative one on the site's server, a relative one under the
        /// site's URL.
        /// </summary>
        public static string GetFullUrl(SPSite site, string webUrl)
        {
            if (Uri.IsWellFormedUriString(webUrl, UriKind.Absolute))
                return webUrl;
            if (webUrl.StartsWith("/"))
                return new Uri(site.Url).GetLeftPart(UriPartial.Authority) + webUrl;
            return site.Url + "/" + webUrl;
        }

        /// <summary>
        /// The URL up to its last slash; empty when it has none.
        /// </summary>
        public static string GetUrlDirectory(string url)
        {
            int slash = url.LastIndexOf('/');
            return slash < 0 ? string.Empty : url.Substring(0, slash);
        }

        public static string CreateISO8601DateTimeFromSystemDateTime(DateTime dtIn)
        {
            return dtIn.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// SharePoint's encoding of text for HTML and of URLs.
    /// </summary>
    public static class SPEncode
    {
        public static string HtmlEncode(string keywordString)
        {
            return HttpUtility.HtmlEncode(keywordString);
        }

        /// <summary>
        /// Escapes what may not stand in a URL, such as spaces, and keeps its delimiters.
        /// </summary>
        public static string UrlEncodeAsUrl(string urlString)
        {
            return Uri.EscapeUriString(urlString);
        }
    }

    public static class SPHttpUtility
    {
        /// <summary>
        /// The text as the inside of a script string literal: quotes, backslashes, line breaks and
        /// markup characters escaped.
        /// </summary>
        public static string EcmaScriptStringLiteralEncode(string scriptLiteralToEncode)
        {
            return HttpUtility.JavaScriptStringEncode(scriptLiteralToEncode);
        }
    }
}

// Stand-in for SharePoint's request pipeline: stand-in sign-in, SharePoint's access-denied, group
// and user pages, the /_layouts, /_controltemplates and /_vti_bin folders under every web, and web
// part pages from the content file.
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Xml.Linq;
using Microsoft.SharePoint;

namespace SharePointHost
{
    public sealed class HostModule : IHttpModule
    {
        private static readonly string[] SharedFolders = { "/_layouts/", "/_controltemplates/", "/_vti_bin/" };

        public void Init(HttpApplication application)
        {
            application.BeginRequest += BeginRequest;
            application.PreRequestHandlerExecute += PreRequestHandlerExecute;
        }

        /// <summary>
        /// A page served from a shared folder under a web posts its form back to the web's URL,
        /// not to the rewritten root one.
        /// </summary>
        private static void PreRequestHandlerExecute(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            string url = context.Items["SPRequestUrl"] as string;
            Page page = context.Handler as Page;
            if (url != null && page != null)
                page.PreRender += delegate
                {
                    if (page.Form != null)
                        page.Form.Action = url + context.Request.Url.Query;
                };
        }

        /// <summary>
        /// /_login.aspx?user=LOGIN signs the user in with a forms cookie (no user: signs out). A
        /// shared folder under a web's URL is served from the root one, while SPContext still
        /// sees the web's URL.
        /// </summary>
        private static void BeginRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            string path = context.Request.Path;
            if (path.EndsWith("/_login.aspx", StringComparison.OrdinalIgnoreCase))
            {
                string user = context.Request.QueryString["user"];
                if (string.IsNullOrEmpty(user))
                    FormsAuthentication.SignOut();
                else
                    FormsAuthentication.SetAuthCookie(user, false);
                context.Response.Redirect(context.Request.QueryString["ReturnUrl"] ?? "/", false);
                context.ApplicationInstance.CompleteRequest();
                return;
            }
            string body = OwnPage(context.Request);
            if (body != null)
            {
                context.Response.ContentType = "text/html";
                context.Response.Write("<!DOCTYPE html><html><body>" + body + "</body></html>");
                context.ApplicationInstance.CompleteRequest();
                return;
            }
            foreach (string folder in SharedFolders)
            {
                int index = path.IndexOf(folder, StringComparison.OrdinalIgnoreCase);
                if (index > 0)
                {
                    context.Items["SPRequestUrl"] = path;
                    context.RewritePath(path.Substring(index) + context.Request.Url.Query, false);
                    return;
                }
            }
            if (path.EndsWith("/"))
            {
                XElement web = StandInWebPartPage.FindWeb(path);
                if (web != null && web.Elements("Page").Any(p => SPContent.Attr(p, "Url") == "default.aspx"))
                    context.Response.Redirect(path + "default.aspx", true);
            }
        }

        /// <summary>
        /// SharePoint's own pages that the parts send users to, in their plainest form:
        /// AccessDenied.aspx, people.aspx?MembershipGroupId=N (the group's members) and user.aspx
        /// (the web's roles); null for any other request.
        /// </summary>
        private static string OwnPage(HttpRequest request)
        {
            string path = request.Path;
            if (path.EndsWith("/_layouts/AccessDenied.aspx", StringComparison.OrdinalIgnoreCase))
                return "<p>Access denied.</p>";
            if (path.EndsWith("/_layouts/people.aspx", StringComparison.OrdinalIgnoreCase))
            {
                SPGroup group = SPContext.Current.Web.SiteGroups.FirstOrDefault(g => g.ID.ToString() == request.QueryString["MembershipGroupId"]);
                if (group == null)
                    throw new HttpException(404, "Group cannot be found.");
                return "<h1>" + HttpUtility.HtmlEncode(group.Name) + "</h1><ul>"
                    + string.Concat(group.Users.Select(u => "<li>" + HttpUtility.HtmlEncode(u.Name + " (" + u.LoginName + ")") + "</li>")) + "</ul>";
            }
            if (path.EndsWith("/_layouts/user.aspx", StringComparison.OrdinalIgnoreCase))
                return "<h1>" + HttpUtility.HtmlEncode(SPContext.Current.Web.Title) + "</h1><table>"
                    + string.Concat(SPContext.Current.Web.RoleElement.Elements("Role").Select(r => r.Attribute("User") ?? r.Attribute("Group")).Select(a => "<tr><td>" + a.Name
                        + "</td><td>" + HttpUtility.HtmlEncode(a.Value) + "</td><td>" + HttpUtility.HtmlEncode(SPContent.Attr(a.Parent, "Level")) + "</td></tr>")) + "</table>";
            return null;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// .aspx requests: a web part page of the content file, else a page file of the web root.
    /// </summary>
    public sealed class PageFactory : IHttpHandlerFactory
    {
        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            XElement page = StandInWebPartPage.FindPage(context.Request.Path);
            if (page != null)
                return new StandInWebPartPage(page);
            return PageParser.GetCompiledPageInstance(url, pathTranslated, context);
        }

        public void ReleaseHandler(IHttpHandler handler)
        {
        }
    }
}

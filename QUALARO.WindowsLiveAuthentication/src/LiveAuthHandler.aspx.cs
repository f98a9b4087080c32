/*
 * Handles the Windows Live sign-in callback. Page_Load passes the posted form to a shared
 * WindowsLiveLogin to get the user and looks up their blog profile, or signs out of forms
 * authentication when no user comes back. Render then picks a redirect target from the
 * query-string action or the user and profile state. Unlocked profiles get the forms cookie, and
 * locked ones go to the configured locked page. Render relies on the user and bup fields that
 * Page_Load sets earlier in the same request.
 */
using System;
using WindowsLive;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace QUALARO.WindowsLiveAuthentication
{
  /// <summary>
  /// Summary description for liveauthhandler.
  /// </summary>
  public class liveauthhandler : System.Web.UI.Page
  {
    /// <summary>
    /// This is the default target, kept when no branch replaces it, for example a user with an
    /// email but no local context.
    /// </summary>
    protected string RedirUrl = "/default.aspx";

    protected BlogUserProfile bup;
    protected WindowsLiveLogin.User user;

    /// <summary>
    /// Static, so one instance is shared by all requests.
    /// </summary>
    private static WindowsLiveLogin wll = new WindowsLiveLogin(true);

    protected override void OnInit(EventArgs e)
    {
      //
      // Required for designer support.
      //
      InitializeComponent();
      base.OnInit(e);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {    
      this.Load += new System.EventHandler(this.Page_Load);

    }

    private void Page_Load(object sender, System.EventArgs e)
    {
      // A null result, meaning no valid sign-in in the form, leads to the sign-out branch below.
      user = wll.ProcessLogin(Request.Form);
      if (user != null)
      {
        bup = BlogUserProfile.GetUser(user.Id);
      }
      else
      {
        FormsAuthentication.SignOut();
      }
    }

    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
      if (Request.QueryString["action"] == "logout")
      {
        FormsAuthentication.SignOut();
      }
      else if (Request.QueryString["action"] == "login")
      {
        if (Request.QueryString["ReturnUrl"] != null)
        {
          // The login URL is followed by the return address or, lacking one, the referrer.
          RedirUrl = AuthConfig.LiveLoginUrl + Request.QueryString["ReturnUrl"];
        }
        else
        {
          RedirUrl = AuthConfig.LiveLoginUrl + Request.UrlReferrer;
        }
      }
      else if (user != null)
      {
        if (bup == null)
        {
          // On first sign-in, create a profile and reload it so the checks below have a profile to
          // read.
          BlogUserProfile.CreateUser(user.Id, "");
          bup = BlogUserProfile.GetUser(user.Id);
        }
        if (!bup.Locked)
        {
          FormsAuthentication.SetAuthCookie(user.Id, user.UsePersistentCookie);
          bup.PushProfile();
          // A context that fails IsLocalUrl becomes empty, so RedirUrl keeps its default.
          string context = IsLocalUrl(user.Context, Request.Url) ? user.Context : String.Empty;
          if (bup.Email == String.Empty)
          {
            // Profiles without an email go to the info page, with the context URL-encoded as
            // Source.
            RedirUrl = String.Format("/_layouts/liveinfo.aspx?Source={0}", HttpUtility.UrlEncode(context));
          }
          else if (user != null && context.Length > 0)
          {
            RedirUrl = context;
          }
        }
        else
        {
          FormsAuthentication.SignOut();
           RedirUrl = String.Format(AuthConfig.LockedUrl);
        }
      }

      // Every branch, including logout, ends in this redirect.
      Response.Redirect(RedirUrl);
    }

    /// <summary>
    /// Accepts root-relative paths, except ones starting "//" or "/\", which can name another host.
    /// It also accepts absolute http or https URLs whose host matches the request host, ignoring
    /// case. For example, "/a" is true and "//x.com" is false.
    /// </summary>
    internal static bool IsLocalUrl(string url, Uri request)
    {
      if (String.IsNullOrEmpty(url))
      {
        return false;
      }
      if (url.StartsWith("/"))
      {
        return !url.StartsWith("//") && !url.StartsWith("/\\");
      }
      Uri target;
      if (Uri.TryCreate(url, UriKind.Absolute, out target))
      {
        return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
          && String.Equals(target.Host, request.Host, StringComparison.OrdinalIgnoreCase);
      }
      return false;
    }
  }
}

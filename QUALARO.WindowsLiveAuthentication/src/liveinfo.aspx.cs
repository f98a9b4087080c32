using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace QUALARO.WindowsLiveAuthentication
{
  /// <summary>
  /// Where the sign-in handler sends a signed-in Live user whose profile has no e-mail: Save
  /// stores the e-mail, then goes to Source when it is a local URL.
  /// </summary>
  public class liveinfo : System.Web.UI.Page
  {
    protected TextBox Email;
    protected Button Save;

    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
      Save.Click += new EventHandler(Save_Click);
    }

    private void Save_Click(object sender, EventArgs e)
    {
      BlogUserProfile.SetEmail(User.Identity.Name, Email.Text);
      string source = Request.QueryString["Source"];
      Response.Redirect(liveauthhandler.IsLocalUrl(source, Request.Url) ? source : "/default.aspx");
    }
  }
}

using System;
using System.Linq;
using Microsoft.SharePoint;

namespace QUALARO.WindowsLiveAuthentication
{
  /// <summary>
  /// The profile of a Windows Live ID user: an item of the root web's "Blog User Profiles" list
  /// (Title: the Live id; Email; Locked). The profiles are read and written as the system account,
  /// since their user is not signed in yet.
  /// </summary>
  public class BlogUserProfile
  {
    private const string ListName = "Blog User Profiles";

    private readonly string id;
    private readonly string email;
    private readonly bool locked;

    private BlogUserProfile(SPListItem item)
    {
      id = (string)item["Title"];
      email = (string)item["Email"] ?? String.Empty;
      locked = (bool?)item["Locked"] == true;
    }

    public string Email
    {
      get { return email; }
    }

    public bool Locked
    {
      get { return locked; }
    }

    /// <summary>
    /// The profile of the Live id, or null when there is none.
    /// </summary>
    public static BlogUserProfile GetUser(string id)
    {
      BlogUserProfile profile = null;
      RunOnRootWeb(delegate(SPWeb web)
      {
        SPListItem item = web.Lists[ListName].Items.FirstOrDefault(i => (string)i["Title"] == id);
        if (item != null)
          profile = new BlogUserProfile(item);
      });
      return profile;
    }

    public static void CreateUser(string id, string email)
    {
      RunOnRootWeb(delegate(SPWeb web)
      {
        SPListItem item = web.Lists[ListName].Items.Add();
        item["Title"] = id;
        item["Email"] = email;
        item["Locked"] = false;
        item.Update();
      });
    }

    /// <summary>
    /// Makes the profile's user a user of the site collection, with its id as name and its e-mail.
    /// </summary>
    public void PushProfile()
    {
      RunOnRootWeb(delegate(SPWeb web)
      {
        web.SiteUsers.Add(id, email, id, String.Empty);
      });
    }

    /// <summary>
    /// Stores the e-mail in the profile of the Live id and on its user of the site collection.
    /// </summary>
    public static void SetEmail(string id, string email)
    {
      RunOnRootWeb(delegate(SPWeb web)
      {
        SPListItem item = web.Lists[ListName].Items.First(i => (string)i["Title"] == id);
        item["Email"] = email;
        item.Update();
        web.SiteUsers.Add(id, email, id, String.Empty);
      });
    }

    private static void RunOnRootWeb(Action<SPWeb> code)
    {
      Guid siteId = SPContext.Current.Site.ID;
      SPSecurity.RunWithElevatedPrivileges(delegate
      {
        using (SPSite site = new SPSite(siteId))
        {
          code(site.RootWeb);
        }
      });
    }
  }
}

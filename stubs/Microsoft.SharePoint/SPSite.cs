// Stand-in for SharePoint's site collection, web, user and navigation objects, and a web's property
// bag, on the content file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Linq;
using Microsoft.SharePoint.Utilities;

namespace Microsoft.SharePoint
{
    public class SPSite : IDisposable
    {
        internal readonly XElement Element;
        private readonly string requestPath;
        private bool allowUnsafeUpdates;

        /// <summary>
        /// The login that the site acts as: a user token's, or the system account's when opened
        /// in elevated code; null for the request's user.
        /// </summary>
        internal string ActingLogin = SPSecurity.Elevated ? SPUser.SystemLogin : null;

        /// <summary>
        /// Opens the site collection whose URL is the longest prefix of the given URL's path; the
        /// host and port are not compared.
        /// </summary>
        public SPSite(string requestUrl)
        {
            Uri uri;
            requestPath = Uri.TryCreate(requestUrl, UriKind.Absolute, out uri) ? uri.AbsolutePath : requestUrl;
            Element = SiteAt(requestPath);
            if (Element == null)
                throw new FileNotFoundException(string.Format("The Web application at {0} could not be found. Verify that you have typed the URL correctly.", requestUrl));
        }

        /// <summary>
        /// Opens the site as the token's user.
        /// </summary>
        public SPSite(string requestUrl, SPUserToken userToken)
            : this(requestUrl)
        {
            ActingLogin = userToken.Login;
        }

        public SPSite(Guid id, SPUserToken userToken)
            : this(id)
        {
            ActingLogin = userToken.Login;
        }

        public SPSite(Guid id)
        {
            Element = SPContent.Farm.Elements("Site").FirstOrDefault(s => SPContent.IdOf(s, SPContent.Attr(s, "Url")) == id);
            if (Element == null)
                throw new FileNotFoundException(string.Format("The site with the id {0} could not be found.", id));
            requestPath = ServerRelativeUrl;
        }

        /// <summary>
        /// The site collection whose URL is the longest prefix of the path, or null.
        /// </summary>
        internal static XElement SiteAt(string path)
        {
            return SPContent.Farm.Elements("Site")
                .Where(s => IsUnder(path, SPContent.Attr(s, "Url")))
                .OrderByDescending(s => SPContent.Attr(s, "Url").Length)
                .FirstOrDefault();
        }

        /// <summary>
        /// The deepest web of the site whose URL is a prefix of the path.
        /// </summary>
        internal static XElement WebAt(XElement site, string path)
        {
            XElement web = site.Element("Web");
            XElement deeper;
            while ((deeper = web.Elements("Web").FirstOrDefault(w => IsUnder(path, SPContent.Attr(w, "Url")))) != null)
                web = deeper;
            return web;
        }

        internal static bool IsUnder(string path, string url)
        {
            url = url.TrimEnd('/');
            return url.Length == 0 || string.Equals(path.TrimEnd('/'), url, StringComparison.OrdinalIgnoreCase)
                || path.StartsWith(url + "/", StringComparison.OrdinalIgnoreCase);
        }

        public Guid ID
        {
            get { return SPContent.IdOf(Element, ServerRelativeUrl); }
        }

        public string ServerRelativeUrl
        {
            get { return SPContent.Attr(Element, "Url"); }
        }

        public string Url
        {
            get { return SPContent.BaseUrl + ServerRelativeUrl.TrimEnd('/'); }
        }

        public SPWeb RootWeb
        {
            get { return new SPWeb(this, Element.Element("Web")); }
        }

        public bool AllowUnsafeUpdates
        {
            get { return allowUnsafeUpdates; }
            set { allowUnsafeUpdates = value; }
        }

        /// <summary>
        /// The system account, which SharePoint itself acts as: a site admin of every site.
        /// </summary>
        public SPUser SystemAccount
        {
            get { return new SPUser(SPUser.SystemAccountElement); }
        }

        internal SPFeatureCollection Features
        {
            get { return new SPFeatureCollection(this, Element); }
        }

        public Administration.SPWebApplication WebApplication
        {
            get { return Administration.SPWebApplication.Current; }
        }

        /// <summary>
        /// The deepest web of the site whose URL is a prefix of the URL that opened the site.
        /// </summary>
        public SPWeb OpenWeb()
        {
            return new SPWeb(this, WebAt(Element, requestPath));
        }

        public SPWeb OpenWeb(Guid id)
        {
            XElement web = Element.Descendants("Web").FirstOrDefault(w => SPContent.IdOf(w, SPContent.Attr(w, "Url")) == id);
            if (web == null)
                throw new FileNotFoundException(string.Format("The web with the id {0} could not be found.", id));
            return new SPWeb(this, web);
        }

        /// <summary>
        /// The web at exactly that URL: server-relative, or relative to the site's.
        /// </summary>
        public SPWeb OpenWeb(string url)
        {
            if (!url.StartsWith("/"))
                url = ServerRelativeUrl.TrimEnd('/') + "/" + url;
            XElement web = Element.Descendants("Web").FirstOrDefault(w => string.Equals(SPContent.Attr(w, "Url").TrimEnd('/'), url.TrimEnd('/'), StringComparison.OrdinalIgnoreCase));
            if (web == null)
                throw new FileNotFoundException(string.Format("There is no Web named \"{0}\".", url));
            return new SPWeb(this, web);
        }

        public SPAudit Audit
        {
            get { return new SPAudit(Element); }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Writes an entry to the site's audit log, its location without the leading slash; the
        /// caller saves.
        /// </summary>
        internal void WriteAudit(string eventType, string itemType, Guid itemId, string location, SPUser user)
        {
            Element.Add(new XElement("Audit", new XAttribute("Event", eventType), new XAttribute("ItemType", itemType),
                new XAttribute("ItemId", itemId), new XAttribute("Location", location.TrimStart('/')), new XAttribute("User", user == null ? -1 : user.ID),
                new XAttribute("Occurred", DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture))));
        }

        internal IEnumerable<SPUser> Users
        {
            get { return Element.Elements("User").Select(u => new SPUser(u)); }
        }

        /// <summary>
        /// The user that runs the code: the login the site acts as, else the request's signed-in
        /// user (anonymous: null), else the process's user name.
        /// </summary>
        internal SPUser CurrentUser
        {
            get { return CurrentUserIn(Element, ActingLogin); }
        }

        internal static SPUser CurrentUserIn(XElement site, string login)
        {
            HttpContext context = HttpContext.Current;
            if (login == null && context != null)
                login = context.User != null && context.User.Identity.IsAuthenticated ? context.User.Identity.Name : null;
            else if (login == null)
                login = Environment.UserName;
            if (login == SPUser.SystemLogin)
                return new SPUser(SPUser.SystemAccountElement);
            XElement user = login == null ? null : site.Elements("User").FirstOrDefault(u => string.Equals(SPContent.Attr(u, "Login"), login, StringComparison.OrdinalIgnoreCase));
            return user == null ? null : new SPUser(user);
        }
    }

    public class SPWeb : IDisposable
    {
        internal readonly XElement Element;
        private readonly SPSite site;
        private SPPropertyBag properties;

        internal SPWeb(SPSite site, XElement element)
        {
            this.site = site;
            Element = element;
        }

        public Guid ID
        {
            get { return SPContent.IdOf(Element, ServerRelativeUrl); }
        }

        public string Title
        {
            get { return SPContent.Attr(Element, "Title"); }
            set { Element.SetAttributeValue("Title", value); }
        }

        public string ServerRelativeUrl
        {
            get { return SPContent.Attr(Element, "Url"); }
        }

        public string Url
        {
            get { return SPContent.BaseUrl + ServerRelativeUrl.TrimEnd('/'); }
        }

        public SPSite Site
        {
            get { return site; }
        }

        public bool IsRootWeb
        {
            get { return Element.Parent.Name == "Site"; }
        }

        public SPWeb ParentWeb
        {
            get { return IsRootWeb ? null : new SPWeb(site, Element.Parent); }
        }

        public SPListCollection Lists
        {
            get { return new SPListCollection(this); }
        }

        /// <summary>
        /// The list whose folder holds the URL (server-relative or absolute), e.g. a view's URL.
        /// </summary>
        public SPList GetList(string url)
        {
            Uri uri;
            string path = (Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.AbsolutePath : url).TrimEnd('/');
            SPList list = Lists.FirstOrDefault(l => IsUnder(path, ServerRelativeUrl.TrimEnd('/') + "/" + SPContent.Attr(l.Element, "Url")));
            if (list == null)
                throw new FileNotFoundException(string.Format("The list {0} could not be found.", url));
            return list;
        }

        private static bool IsUnder(string path, string url)
        {
            return string.Equals(path, url, StringComparison.OrdinalIgnoreCase) || path.StartsWith(url + "/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Every direct subweb, whoever may open it.
        /// </summary>
        public SPWebCollection Webs
        {
            get { return new SPWebCollection(Element.Elements("Web").Select(w => new SPWeb(site, w)), this); }
        }

        public Navigation.SPNavigation Navigation
        {
            get { return new Navigation.SPNavigation(Element); }
        }

        /// <summary>
        /// The user who created the web (its Author attribute, a user's Id); else the system account.
        /// </summary>
        public SPUser Author
        {
            get { return SPUser.ById(site.Element, (int?)Element.Attribute("Author")); }
        }

        public DateTime Created
        {
            get { return (DateTime?)Element.Attribute("Created") ?? DateTime.MinValue; }
        }

        /// <summary>
        /// When an item of one of the web's lists last changed; the web's creation when none did.
        /// </summary>
        public DateTime LastItemModifiedDate
        {
            get { return Lists.Select(l => l.LastItemModifiedDate).DefaultIfEmpty(Created).Max(); }
        }

        public SPPermissionCollection Permissions
        {
            get { return new SPPermissionCollection(this); }
        }

        public SPUser CurrentUser
        {
            get { return site.CurrentUser; }
        }

        public SPFeatureCollection Features
        {
            get { return new SPFeatureCollection(this, Element); }
        }

        public bool AllowUnsafeUpdates
        {
            get { return site.AllowUnsafeUpdates; }
            set { site.AllowUnsafeUpdates = value; }
        }

        /// <summary>
        /// The top folder of the web's library at the URL; Exists tells whether there is one.
        /// </summary>
        public SPFolder GetFolder(string strUrl)
        {
            return SPFolder.At(this, strUrl);
        }

        /// <summary>
        /// The file at the URL in a library's top folder; Exists tells whether there is one.
        /// </summary>
        public SPFile GetFile(string strUrl)
        {
            int slash = strUrl.LastIndexOf('/');
            return SPFolder.At(this, strUrl.Substring(0, Math.Max(slash, 0))).File(strUrl.Substring(slash + 1));
        }

        /// <summary>
        /// The master page's URL, kept in the content file; by default the web's default.master.
        /// </summary>
        public string MasterUrl
        {
            get { return (string)Element.Attribute("MasterUrl") ?? ServerRelativeUrl.TrimEnd('/') + "/_catalogs/masterpage/default.master"; }
            set { Element.SetAttributeValue("MasterUrl", value); }
        }

        public string CustomMasterUrl
        {
            get { return (string)Element.Attribute("CustomMasterUrl") ?? ServerRelativeUrl.TrimEnd('/') + "/_catalogs/masterpage/default.master"; }
            set { Element.SetAttributeValue("CustomMasterUrl", value); }
        }

        /// <summary>
        /// The groups of the site collection.
        /// </summary>
        public SPGroupCollection SiteGroups
        {
            get { return new SPGroupCollection(site, site.Element, site.Element.Elements("Group")); }
        }

        /// <summary>
        /// The groups that have a role on the web (or, when it has none, on its nearest parent).
        /// </summary>
        public SPGroupCollection Groups
        {
            get
            {
                HashSet<string> names = new HashSet<string>(RoleElement.Elements("Role").Select(r => SPContent.Attr(r, "Group")), StringComparer.OrdinalIgnoreCase);
                return new SPGroupCollection(site, site.Element, site.Element.Elements("Group").Where(g => names.Contains(SPContent.Attr(g, "Name"))));
            }
        }

        /// <summary>
        /// The users of the site collection.
        /// </summary>
        public SPUserCollection AllUsers
        {
            get { return new SPUserCollection(site.Users, site.Element); }
        }

        public SPUserCollection SiteUsers
        {
            get { return new SPUserCollection(site.Users, site.Element); }
        }

        /// <summary>
        /// The site collection's user information list, in the root web: an item per user of the
        /// site collection, with the user's ID and name, added when missing.
        /// </summary>
        public SPList SiteUserInfoList
        {
            get
            {
                XElement root = site.Element.Element("Web");
                XElement list = root.Elements("List").FirstOrDefault(l => SPContent.Attr(l, "Url") == "_catalogs/users");
                if (list == null)
                    root.Add(list = new XElement("List", new XAttribute("Title", "User Information List"), new XAttribute("Url", "_catalogs/users")));
                foreach (SPUser user in site.Users.Where(u => !list.Elements("Item").Any(i => (int)i.Attribute("ID") == u.ID)))
                    list.Add(new XElement("Item", new XAttribute("ID", user.ID), new XElement("F", new XAttribute("N", "Title"), user.Name)));
                return new SPList(site.RootWeb, list);
            }
        }

        /// <summary>
        /// The site columns of the web and its parents (&lt;Field&gt; elements of the webs).
        /// </summary>
        public SPFieldCollection AvailableFields
        {
            get { return new SPFieldCollection(Element.AncestorsAndSelf("Web").Elements("Field").Select(SPField.Create), null); }
        }

        public SPContentTypeCollection ContentTypes
        {
            get { return new SPContentTypeCollection(this); }
        }

        /// <summary>
        /// The web's property bag (&lt;Property Key Value&gt; elements of the web); one per SPWeb, so
        /// that a value set through it is saved by its Update().
        /// </summary>
        public SPPropertyBag Properties
        {
            get { return properties ?? (properties = new SPPropertyBag(Element)); }
        }

        /// <summary>
        /// The web whose roles apply: this one, or its nearest parent that has roles.
        /// </summary>
        internal XElement RoleElement
        {
            get
            {
                XElement web = Element;
                while (web.Parent.Name == "Web" && !web.Elements("Role").Any())
                    web = web.Parent;
                return web;
            }
        }

        public SPRoleDefinitionCollection RoleDefinitions
        {
            get { return new SPRoleDefinitionCollection(); }
        }

        /// <summary>
        /// The roles of this web's own &lt;Role&gt; elements.
        /// </summary>
        public SPRoleAssignmentCollection RoleAssignments
        {
            get { return new SPRoleAssignmentCollection(Element); }
        }

        /// <summary>
        /// The site collection's user with that login; a login that is not there yet is added when
        /// the membership provider knows it, with its e-mail address, else it throws.
        /// </summary>
        public SPUser EnsureUser(string logonName)
        {
            XElement user = site.Element.Elements("User").FirstOrDefault(u => string.Equals(SPContent.Attr(u, "Login"), logonName, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                System.Web.Security.MembershipUser member = System.Web.Security.Membership.GetUser(logonName);
                if (member == null)
                    throw new SPException("The user does not exist or is not unique.");
                user = new XElement("User", new XAttribute("Id", site.Element.Elements("User").Select(u => (int)u.Attribute("Id")).DefaultIfEmpty(0).Max() + 1),
                    new XAttribute("Login", member.UserName), new XAttribute("Name", member.UserName), new XAttribute("Email", member.Email ?? string.Empty));
                site.Element.Add(user);
                SPContent.Save();
            }
            return new SPUser(user);
        }

        public bool UserIsSiteAdmin
        {
            get { return CurrentUser != null && CurrentUser.IsSiteAdmin; }
        }

        public bool UserIsWebAdmin
        {
            get { return DoesUserHavePermissions(SPBasePermissions.ManageWeb); }
        }

        /// <summary>
        /// Site admins have every permission; others those of the levels that the web's roles
        /// (or, when it has none, its nearest parent's) give them or one of their groups.
        /// </summary>
        public bool DoesUserHavePermissions(SPBasePermissions permissionMask)
        {
            return DoesUserHavePermissions(CurrentUser, permissionMask);
        }

        /// <summary>
        /// The same for a given user, such as the visitor that elevated code asks for.
        /// </summary>
        internal bool DoesUserHavePermissions(SPUser user, SPBasePermissions permissionMask)
        {
            if (user == null)
                return false;
            if (user.IsSiteAdmin)
                return true;
            SPBasePermissions granted = SPBasePermissions.EmptyMask;
            foreach (XElement role in RolesOf(user))
                granted |= SPRoleDefinition.PermissionsOf(SPContent.Attr(role, "Level"));
            return (granted & permissionMask) == permissionMask;
        }

        /// <summary>
        /// The roles that apply to the web given to the user or to one of the user's groups.
        /// </summary>
        internal IEnumerable<XElement> RolesOf(SPUser user)
        {
            HashSet<string> groups = new HashSet<string>(user.Groups.Cast<SPGroup>().Select(g => g.Name), StringComparer.OrdinalIgnoreCase);
            return RoleElement.Elements("Role").Where(r => groups.Contains(SPContent.Attr(r, "Group"))
                || string.Equals(SPContent.Attr(r, "User"), user.LoginName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The direct subwebs that the current user may open.
        /// </summary>
        public SPWebCollection GetSubwebsForCurrentUser()
        {
            SPUser user = CurrentUser;
            return new SPWebCollection(Element.Elements("Web").Select(w => new SPWeb(site, w)).Where(w => w.CanAccess(user)), this);
        }

        /// <summary>
        /// Site admins open every web; others need anonymous access or a role for themselves or
        /// one of their groups, on the web or, when it has none, on its nearest parent.
        /// </summary>
        internal bool CanAccess(SPUser user)
        {
            if ((bool?)Element.Attribute("AnonymousAccess") == true || (user != null && user.IsSiteAdmin))
                return true;
            return user != null && RolesOf(user).Any();
        }

        /// <summary>
        /// The web parts of the page at the URL (a &lt;Page&gt; of this web).
        /// </summary>
        public Microsoft.SharePoint.WebPartPages.SPLimitedWebPartManager GetLimitedWebPartManager(string pageUrl, System.Web.UI.WebControls.WebParts.PersonalizationScope scope)
        {
            Uri uri;
            string path = Uri.TryCreate(pageUrl, UriKind.Absolute, out uri) ? uri.AbsolutePath : pageUrl.Split('?')[0];
            if (!path.StartsWith("/"))
                path = ServerRelativeUrl.TrimEnd('/') + "/" + path;
            XElement page = Microsoft.SharePoint.WebPartPages.SPLimitedWebPartManager.PageAt(path);
            if (page == null)
                throw new FileNotFoundException("The file " + pageUrl + " does not exist.");
            return new Microsoft.SharePoint.WebPartPages.SPLimitedWebPartManager(page, site);
        }

        public void Update()
        {
            SPContent.Save();
        }

        private static readonly byte[] DigestKey = Guid.NewGuid().ToByteArray();

        /// <summary>
        /// The digest that the web's pages carry in their form (__REQUESTDIGEST) for the current user.
        /// </summary>
        internal string FormDigest
        {
            get
            {
                SPUser user = CurrentUser;
                using (HMACSHA256 hmac = new HMACSHA256(DigestKey))
                    return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(ID + "|" + (user == null ? string.Empty : user.LoginName))));
            }
        }

        /// <summary>
        /// Refuses a request that did not post the web's form digest for the current user.
        /// </summary>
        public void ValidateFormDigest()
        {
            HttpContext context = HttpContext.Current;
            if (context != null && context.Request.Form["__REQUESTDIGEST"] != FormDigest)
                throw new SPException("The form digest of this request is not valid for this web and user. Reload the page and try again.");
        }

        public void Dispose()
        {
        }
    }

    public class SPWebCollection : IEnumerable<SPWeb>
    {
        private readonly List<SPWeb> webs;

        private readonly SPWeb parent;

        internal SPWebCollection(IEnumerable<SPWeb> webs, SPWeb parent)
        {
            this.webs = webs.ToList();
            this.parent = parent;
        }

        /// <summary>
        /// Creates a subweb of the collection's web, at its URL plus the given one, created by the
        /// current user; with unique permissions it gets a copy of the roles it would inherit. The
        /// user needs the permission to manage subwebs.
        /// </summary>
        public SPWeb Add(string strWebUrl, string strTitle, string strDescription, uint nLCID, string strWebTemplate, bool useUniquePermissions, bool requestAccessEmail)
        {
            if (!parent.DoesUserHavePermissions(SPBasePermissions.ManageSubwebs))
                throw new UnauthorizedAccessException("Access denied.");
            string url = parent.ServerRelativeUrl.TrimEnd('/') + "/" + strWebUrl;
            if (parent.Element.Elements("Web").Any(w => string.Equals(SPContent.Attr(w, "Url"), url, StringComparison.OrdinalIgnoreCase)))
                throw new SPException(string.Format("The Web site address \"{0}\" is already in use.", url));
            SPUser author = parent.CurrentUser;
            XElement web = new XElement("Web", new XAttribute("Url", url), new XAttribute("Title", strTitle), new XAttribute("Description", strDescription),
                new XAttribute("Template", strWebTemplate), new XAttribute("Language", nLCID), new XAttribute("Created", DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture)));
            if (author != null)
                web.SetAttributeValue("Author", author.ID);
            if (useUniquePermissions)
                web.Add(parent.RoleElement.Elements("Role").Select(r => new XElement(r)));
            parent.Element.Add(web);
            SPContent.Save();
            SPWeb added = new SPWeb(parent.Site, web);
            webs.Add(added);
            return added;
        }

        public int Count
        {
            get { return webs.Count; }
        }

        public IEnumerator<SPWeb> GetEnumerator()
        {
            return webs.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return webs.GetEnumerator();
        }
    }

    public class SPUser : SPPrincipal
    {
        internal const string SystemLogin = "SHAREPOINT\\system";
        internal static readonly XElement SystemAccountElement = new XElement("User", new XAttribute("Id", 1073741823),
            new XAttribute("Login", SystemLogin), new XAttribute("Name", "System Account"), new XAttribute("SiteAdmin", true));
        private readonly XElement element;

        internal SPUser(XElement element)
        {
            this.element = element;
        }

        public string Email
        {
            get { return SPContent.Attr(element, "Email"); }
        }

        /// <summary>
        /// The site groups that the user is a member of.
        /// </summary>
        public SPGroupCollection Groups
        {
            get
            {
                XElement site = element.Parent;
                IEnumerable<XElement> groups = site == null ? Enumerable.Empty<XElement>() : site.Elements("Group").Where(g => g.Elements("Member").Any(m => (int)m.Attribute("Id") == ID));
                return new SPGroupCollection(null, site, groups);
            }
        }

        public SPUserToken UserToken
        {
            get { return new SPUserToken(LoginName); }
        }

        public int ID
        {
            get { return (int)element.Attribute("Id"); }
        }

        public string Name
        {
            get { return SPContent.Attr(element, "Name"); }
        }

        public string LoginName
        {
            get { return SPContent.Attr(element, "Login"); }
        }

        public bool IsSiteAdmin
        {
            get { return (bool?)element.Attribute("SiteAdmin") == true; }
        }

        internal override XAttribute RoleKey
        {
            get { return new XAttribute("User", LoginName); }
        }

        /// <summary>
        /// The user of the site with that Id; the system account when there is none.
        /// </summary>
        internal static SPUser ById(XElement site, int? id)
        {
            XElement user = site.Elements("User").FirstOrDefault(u => (int)u.Attribute("Id") == id);
            return new SPUser(user ?? SystemAccountElement);
        }

        /// <summary>
        /// The login name, which tells users apart.
        /// </summary>
        public override string ToString()
        {
            return LoginName;
        }
    }
}

namespace Microsoft.SharePoint.Navigation
{
    /// <summary>
    /// A web's navigation settings, kept on its element.
    /// </summary>
    public class SPNavigation
    {
        private readonly XElement web;

        internal SPNavigation(XElement web)
        {
            this.web = web;
        }

        /// <summary>
        /// Whether the web shows its parent's top navigation bar; saved by the web's Update().
        /// </summary>
        public bool UseShared
        {
            get { return (bool?)web.Attribute("UseSharedNavigation") ?? false; }
            set { web.SetAttributeValue("UseSharedNavigation", value); }
        }
    }
}

namespace Microsoft.SharePoint.Utilities
{
    /// <summary>
    /// A web's property bag: its keys are kept in lower case, as StringDictionary keeps them.
    /// </summary>
    public class SPPropertyBag : System.Collections.Specialized.StringDictionary
    {
        private readonly XElement web;

        internal SPPropertyBag(XElement web)
        {
            this.web = web;
            foreach (XElement property in web.Elements("Property"))
                base[SPContent.Attr(property, "Key")] = SPContent.Attr(property, "Value");
        }

        /// <summary>
        /// Stores the bag in the content file.
        /// </summary>
        public void Update()
        {
            web.Elements("Property").Remove();
            foreach (System.Collections.DictionaryEntry entry in this)
                web.Add(new XElement("Property", new XAttribute("Key", entry.Key), new XAttribute("Value", entry.Value ?? string.Empty)));
            SPContent.Save();
        }
    }
}

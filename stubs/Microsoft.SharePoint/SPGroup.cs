// Stand-in for SharePoint's groups, user collections, user tokens and elevated code, on the
// content file's <Group> and <User> elements of a site collection; the permission attribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPGroup : SPPrincipal
    {
        internal readonly XElement Element;
        private readonly SPSite site;

        internal SPGroup(SPSite site, XElement element)
        {
            this.site = site;
            Element = element;
        }

        public int ID
        {
            get { return (int)Element.Attribute("Id"); }
        }

        public string Name
        {
            get { return SPContent.Attr(Element, "Name"); }
        }

        /// <summary>
        /// The members: users of the site collection listed under the group.
        /// </summary>
        public SPUserCollection Users
        {
            get
            {
                HashSet<int> members = new HashSet<int>(Element.Elements("Member").Select(m => (int)m.Attribute("Id")));
                return new SPUserCollection(Element.Parent.Elements("User").Select(u => new SPUser(u)).Where(u => members.Contains(u.ID)));
            }
        }

        /// <summary>
        /// Makes the user, a user of the group's site collection, a member, and saves.
        /// </summary>
        public void AddUser(SPUser user)
        {
            if (!Element.Elements("Member").Any(m => (int)m.Attribute("Id") == user.ID))
                Element.Add(new XElement("Member", new XAttribute("Id", user.ID)));
            SPContent.Save();
        }

        internal override XAttribute RoleKey
        {
            get { return new XAttribute("Group", Name); }
        }

        /// <summary>
        /// Whether the user that the group's site acts as is a member.
        /// </summary>
        public bool ContainsCurrentUser
        {
            get
            {
                SPUser user = SPSite.CurrentUserIn(Element.Parent, site == null ? null : site.ActingLogin);
                return user != null && Element.Elements("Member").Any(m => (int)m.Attribute("Id") == user.ID);
            }
        }
    }

    public class SPGroupCollection : IEnumerable<SPGroup>
    {
        private readonly SPSite spSite;
        private readonly XElement site;
        private readonly List<SPGroup> groups;

        internal SPGroupCollection(SPSite spSite, XElement site, IEnumerable<XElement> groups)
        {
            this.spSite = spSite;
            this.site = site;
            this.groups = groups.Select(g => new SPGroup(spSite, g)).ToList();
        }

        public int Count
        {
            get { return groups.Count; }
        }

        public SPGroup this[int index]
        {
            get { return groups[index]; }
        }

        /// <summary>
        /// The group with that name; none throws, as in SharePoint.
        /// </summary>
        public SPGroup this[string name]
        {
            get
            {
                SPGroup group = groups.FirstOrDefault(g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase));
                if (group == null)
                    throw new SPException("Group cannot be found.");
                return group;
            }
        }

        /// <summary>
        /// Creates a site group with its owner and its default user as first member.
        /// </summary>
        public void Add(string name, SPUser owner, SPUser defaultUser, string description)
        {
            if (site.Elements("Group").Any(g => string.Equals(SPContent.Attr(g, "Name"), name, StringComparison.OrdinalIgnoreCase)))
                throw new SPException("The specified name is already in use.");
            int id = site.Elements("Group").Select(g => (int)g.Attribute("Id")).DefaultIfEmpty(0).Max() + 1;
            XElement group = new XElement("Group", new XAttribute("Id", id), new XAttribute("Name", name),
                new XAttribute("Owner", owner.LoginName), new XAttribute("Description", description ?? string.Empty));
            if (defaultUser != null && site.Elements("User").Any(u => (int)u.Attribute("Id") == defaultUser.ID))
                group.Add(new XElement("Member", new XAttribute("Id", defaultUser.ID)));
            site.Add(group);
            groups.Add(new SPGroup(spSite, group));
            SPContent.Save();
        }

        public IEnumerator<SPGroup> GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return groups.GetEnumerator();
        }
    }

    public class SPUserCollection : IEnumerable<SPUser>
    {
        private readonly List<SPUser> users;
        private readonly XElement site;

        internal SPUserCollection(IEnumerable<SPUser> users, XElement site = null)
        {
            this.users = users.ToList();
            this.site = site;
        }

        /// <summary>
        /// Makes the login a user of the site collection (the site's user collections), or gives
        /// the user that has it the e-mail and name.
        /// </summary>
        public void Add(string loginName, string email, string name, string notes)
        {
            XElement user = site.Elements("User").FirstOrDefault(u => string.Equals(SPContent.Attr(u, "Login"), loginName, StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                user = new XElement("User", new XAttribute("Id", site.Elements("User").Select(u => (int)u.Attribute("Id")).DefaultIfEmpty(0).Max() + 1), new XAttribute("Login", loginName));
                site.Add(user);
            }
            user.SetAttributeValue("Name", name);
            user.SetAttributeValue("Email", email);
            SPContent.Save();
        }

        public int Count
        {
            get { return users.Count; }
        }

        public SPUser this[int index]
        {
            get { return users[index]; }
        }

        public SPUser GetByID(int id)
        {
            SPUser user = users.FirstOrDefault(u => u.ID == id);
            if (user == null)
                throw new SPException("User cannot be found.");
            return user;
        }

        public IEnumerator<SPUser> GetEnumerator()
        {
            return users.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return users.GetEnumerator();
        }
    }

    /// <summary>
    /// Names the user that an SPSite opened with it acts as.
    /// </summary>
    public sealed class SPUserToken
    {
        internal readonly string Login;

        internal SPUserToken(string login)
        {
            Login = login;
        }
    }

    public static class SPSecurity
    {
        public delegate void CodeToRunElevated();

        [ThreadStatic]
        private static bool elevated;

        internal static bool Elevated
        {
            get { return elevated; }
        }

        /// <summary>
        /// Runs the code so that the sites it opens act as the system account.
        /// </summary>
        public static void RunWithElevatedPrivileges(CodeToRunElevated secureCode)
        {
            bool outer = elevated;
            elevated = true;
            try
            {
                secureCode();
            }
            finally
            {
                elevated = outer;
            }
        }
    }

    public class SPException : Exception
    {
        public SPException(string message)
            : base(message)
        {
        }

        public SPException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace Microsoft.SharePoint.Security
{
    /// <summary>
    /// Declares the SharePoint permission that code needs; Mono does not enforce code access
    /// security, so it demands nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class SharePointPermissionAttribute : System.Security.Permissions.CodeAccessSecurityAttribute
    {
        public SharePointPermissionAttribute(System.Security.Permissions.SecurityAction action)
            : base(action)
        {
        }

        public bool ObjectModel { get; set; }

        public override System.Security.IPermission CreatePermission()
        {
            return null;
        }
    }
}

namespace Microsoft.Office.Server.Diagnostics
{
    /// <summary>
    /// Stand-in for the server's trace log: a line per call in PortalLog.log in the program's folder.
    /// </summary>
    public static class PortalLog
    {
        public static void LogString(string format, params object[] args)
        {
            string line = DateTime.Now.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + " " + (args.Length == 0 ? format : string.Format(format, args));
            lock (typeof(PortalLog))
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PortalLog.log"), line + Environment.NewLine);
        }
    }
}

// Stand-in for SharePoint's permission levels and role assignments, on the content file's <Role>
// elements of a web: <Role Group="NAME" Level="LEVEL" /> or <Role User="LOGIN" Level="LEVEL" />.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    [Flags]
    public enum SPBasePermissions : long
    {
        EmptyMask = 0,
        ViewListItems = 0x1,
        AddListItems = 0x2,
        EditListItems = 0x4,
        DeleteListItems = 0x8,
        ManageLists = 0x800,
        ViewPages = 0x20000,
        AddAndCustomizePages = 0x40000,
        ManageSubwebs = 0x800000,
        ManagePermissions = 0x2000000,
        UpdatePersonalWebParts = 0x20000000,
        ManageWeb = 0x40000000,
        FullMask = 0x7FFFFFFFFFFFFFFF
    }

    /// <summary>
    /// A user or a group, to which a role can be assigned.
    /// </summary>
    public abstract class SPPrincipal
    {
        /// <summary>
        /// The attribute of a &lt;Role&gt; that names this principal, and its value.
        /// </summary>
        internal abstract XAttribute RoleKey { get; }
    }

    /// <summary>
    /// A permission level. The levels are SharePoint's built-in ones; a role's Level names one.
    /// </summary>
    public class SPRoleDefinition
    {
        private const SPBasePermissions Read = SPBasePermissions.ViewListItems | SPBasePermissions.ViewPages | SPBasePermissions.UpdatePersonalWebParts;
        private const SPBasePermissions Contribute = Read | SPBasePermissions.AddListItems | SPBasePermissions.EditListItems | SPBasePermissions.DeleteListItems;

        internal static readonly SPRoleDefinition[] BuiltIn =
        {
            new SPRoleDefinition("Full Control", SPBasePermissions.FullMask),
            new SPRoleDefinition("Design", Contribute | SPBasePermissions.ManageLists | SPBasePermissions.AddAndCustomizePages),
            new SPRoleDefinition("Contribute", Contribute),
            new SPRoleDefinition("Read", Read)
        };

        private readonly string name;
        private readonly SPBasePermissions basePermissions;

        private SPRoleDefinition(string name, SPBasePermissions basePermissions)
        {
            this.name = name;
            this.basePermissions = basePermissions;
        }

        public string Name
        {
            get { return name; }
        }

        public SPBasePermissions BasePermissions
        {
            get { return basePermissions; }
        }

        /// <summary>
        /// The permissions of a level by name; an unknown level grants none.
        /// </summary>
        internal static SPBasePermissions PermissionsOf(string level)
        {
            SPRoleDefinition definition = BuiltIn.FirstOrDefault(d => string.Equals(d.Name, level, StringComparison.OrdinalIgnoreCase));
            return definition == null ? SPBasePermissions.EmptyMask : definition.BasePermissions;
        }
    }

    public class SPRoleDefinitionCollection : IEnumerable<SPRoleDefinition>
    {
        public int Count
        {
            get { return SPRoleDefinition.BuiltIn.Length; }
        }

        public IEnumerator<SPRoleDefinition> GetEnumerator()
        {
            return ((IEnumerable<SPRoleDefinition>)SPRoleDefinition.BuiltIn).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SPRoleDefinitionBindingCollection
    {
        internal readonly List<SPRoleDefinition> Definitions = new List<SPRoleDefinition>();

        public void Add(SPRoleDefinition roleDefinition)
        {
            Definitions.Add(roleDefinition);
        }
    }

    /// <summary>
    /// The levels of one user or group, added to a web through its RoleAssignments.
    /// </summary>
    public class SPRoleAssignment
    {
        private readonly SPPrincipal member;
        private readonly SPRoleDefinitionBindingCollection bindings = new SPRoleDefinitionBindingCollection();

        public SPRoleAssignment(SPPrincipal principal)
        {
            member = principal;
        }

        public SPPrincipal Member
        {
            get { return member; }
        }

        public SPRoleDefinitionBindingCollection RoleDefinitionBindings
        {
            get { return bindings; }
        }
    }

    public class SPRoleAssignmentCollection
    {
        private readonly XElement web;

        internal SPRoleAssignmentCollection(XElement web)
        {
            this.web = web;
        }

        /// <summary>
        /// Writes a &lt;Role&gt; on the web for each level of the assignment that it lacks, and saves.
        /// </summary>
        public void Add(SPRoleAssignment roleAssignment)
        {
            XAttribute key = roleAssignment.Member.RoleKey;
            foreach (SPRoleDefinition definition in roleAssignment.RoleDefinitionBindings.Definitions)
                if (!web.Elements("Role").Any(r => string.Equals(SPContent.Attr(r, key.Name.LocalName), key.Value, StringComparison.OrdinalIgnoreCase) && SPContent.Attr(r, "Level") == definition.Name))
                    web.Add(new XElement("Role", new XAttribute(key), new XAttribute("Level", definition.Name)));
            SPContent.Save();
        }
    }
}

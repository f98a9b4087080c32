// Stand-in for SharePoint's older permission calls: WSS 2's rights on a web's or list's
// permissions (the levels are in SPRole.cs).
using System;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// The rights of WSS 2's permission model, as the older calls name them.
    /// </summary>
    [Flags]
    public enum SPRights
    {
        ViewListItems = 0x1
    }

    /// <summary>
    /// The permissions on a web, or on a list, which has its web's.
    /// </summary>
    public class SPPermissionCollection
    {
        private readonly SPWeb web;

        internal SPPermissionCollection(SPWeb web)
        {
            this.web = web;
        }

        public bool DoesUserHavePermissions(SPRights permissionMask)
        {
            return web.DoesUserHavePermissions((SPBasePermissions)permissionMask);
        }
    }
}

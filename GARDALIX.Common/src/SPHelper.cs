using System;
using Microsoft.SharePoint;

namespace GARDALIX.Common
{
    /// <summary>
    /// SharePoint rights of the current user, for the web parts and pages
    /// </summary>
    public class SPHelper
    {
        /// <summary>
        /// The application is administered by the administrators of the current site collection.
        /// </summary>
        /// <returns>true if the current user is a site collection administrator</returns>
        public Boolean IsAppAdmin()
        {
            return SPContext.Current.Web.UserIsSiteAdmin;
        }

        /// <summary>
        /// An administrator of a web may manage it: full control, or a site collection administrator.
        /// </summary>
        /// <param name="Web">Web to check</param>
        /// <returns>true if the current user administers the web</returns>
        public Boolean IsAdmin(SPWeb Web)
        {
            return Web.UserIsWebAdmin;
        }
    }
}

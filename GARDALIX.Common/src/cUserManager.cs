using System;
using System.Configuration;
using System.DirectoryServices;
using System.Text.RegularExpressions;
using System.Web.Security;

namespace GARDALIX.Common
{
    /// <summary>
    /// Manage the external users in ADAM (the users' container named by the ADAMConnectionString)
    /// </summary>
    public class cUserManager
    {
        /// <summary>
        /// LDAP path of the users' container, e.g. LDAP://host:port/CN=Users,O=ECTS
        /// </summary>
        private String ADAMPath;

        /// <summary>
        /// The path comes from the ADAMConnectionString entry when it is needed
        /// </summary>
        public cUserManager()
        {
        }

        /// <summary>
        /// Nothing connects until a user is looked up
        /// </summary>
        /// <param name="ADAMConnectionString">LDAP path of the users' container</param>
        public cUserManager(String ADAMConnectionString)
        {
            ADAMPath = ADAMConnectionString;
        }

        /// <summary>
        /// User names of external users are their e-mail addresses
        /// </summary>
        public Boolean IsValidUsername(String Username)
        {
            return Username != null && Regex.IsMatch(Username, @"^[\w.'+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// The users' container, bound over SSL as the process identity
        /// </summary>
        private DirectoryEntry Container()
        {
            if (ADAMPath == null)
            {
                ADAMPath = ConfigurationManager.ConnectionStrings["ADAMConnectionString"].ConnectionString;
            }
            return new DirectoryEntry(ADAMPath, null, null, AuthenticationTypes.Secure | AuthenticationTypes.SecureSocketsLayer);
        }

        /// <summary>
        /// Find a user by the user name (userPrincipalName, as the ADAM membership provider maps it)
        /// </summary>
        /// <returns>The user's entry, or null</returns>
        public DirectoryEntry FindUser(String Username)
        {
            DirectorySearcher Searcher = new DirectorySearcher(Container(), "(&(objectClass=user)(userPrincipalName=" + Username + "))");
            SearchResult Result = Searcher.FindOne();
            return Result == null ? null : Result.GetDirectoryEntry();
        }

        public SearchResultCollection FindAllUsers()
        {
            DirectorySearcher Searcher = new DirectorySearcher(Container(), "(objectClass=user)");
            return Searcher.FindAll();
        }

        /// <summary>
        /// Record who asked for the account
        /// </summary>
        public void SetProvisioner(String Username, String Provisioner)
        {
            DirectoryEntry User = FindUser(Username);
            User.Properties["eatmuRequester"].Value = Provisioner;
            User.CommitChanges();
        }

        /// <summary>
        /// Anything but "false" counts as disabled, so a disabled or unset account gets enabled
        /// </summary>
        public void ToggleUserDisabledState(String Username)
        {
            DirectoryEntry User = FindUser(Username);
            object Disabled = User.Properties["msDS-UserAccountDisabled"].Value;
            User.Properties["msDS-UserAccountDisabled"].Value = Disabled != null && Disabled.ToString().ToLower() == "false";
            User.CommitChanges();
        }

        /// <summary>
        /// Set a generated password and flag it as generated
        /// </summary>
        /// <returns>The new password</returns>
        public String ResetPassword(String Username)
        {
            String Password = Membership.GeneratePassword(9, 2);
            DirectoryEntry User = FindUser(Username);
            User.Invoke("SetPassword", new object[] { Password });
            User.Properties["eatmuPwdGenerated"].Value = true;
            User.CommitChanges();
            return Password;
        }

        public void DeleteUser(String Username)
        {
            FindUser(Username).DeleteTree();
        }

        /// <summary>
        /// A password expires Config.PwdExpiration days after it was last changed
        /// </summary>
        /// <returns>false for an unknown user or when no expiration is set</returns>
        public Boolean PasswordExpired(MembershipUser User)
        {
            int Days;
            if (User == null || !int.TryParse(new SqlManager().GetEntry("Config", "PwdExpiration"), out Days))
            {
                return false;
            }
            return User.LastPasswordChangedDate.AddDays(Days) < DateTime.Now;
        }

        public void SetProfileInformation(MembershipUser User, String Company, String GivenName, String Sn, String TelephoneNumber)
        {
            DirectoryEntry Entry = FindUser(User.UserName);
            Entry.Properties["company"].Value = Company;
            Entry.Properties["givenName"].Value = GivenName;
            Entry.Properties["sn"].Value = Sn;
            Entry.Properties["telephoneNumber"].Value = TelephoneNumber;
            Entry.CommitChanges();
        }
    }
}

// Stand-in for the ASP.NET membership store: a plain MembershipProvider over the <User> elements of
// the SharePoint stand-in's content file (Login, Email, Password, PasswordQuestion, PasswordAnswer).
// Passwords are kept as clear text. Only the members that the project's callers use do work.
using System;
using System.Collections.Generic;
using System.Configuration.Provider;
using System.Linq;
using System.Web.Security;
using System.Xml.Linq;
using Microsoft.SharePoint;

namespace ContentMembership
{
    /// <summary>
    /// One membership user per login: a login that several site collections list is one user, and
    /// a new password is written to each of its elements.
    /// </summary>
    public class ContentMembershipProvider : MembershipProvider
    {
        public override string ApplicationName { get; set; }

        public override bool EnablePasswordRetrieval
        {
            get { return false; }
        }

        public override bool EnablePasswordReset
        {
            get { return true; }
        }

        public override bool RequiresQuestionAndAnswer
        {
            get { return true; }
        }

        /// <summary>
        /// These settings are fixed in this stub; SqlMembershipProvider reads them from its
        /// configuration attributes instead.
        /// </summary>
        public override int MinRequiredPasswordLength
        {
            get { return 8; }
        }

        public override int MinRequiredNonAlphanumericCharacters
        {
            get { return 1; }
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            get { return MembershipPasswordFormat.Clear; }
        }

        private static List<XElement> Elements(string username)
        {
            return SPContent.Farm.Elements("Site").Elements("User")
                .Where(u => string.Equals(SPContent.Attr(u, "Login"), username, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            XElement user = Elements(username).FirstOrDefault();
            if (user == null)
                return null;
            // The stub ignores userIsOnline, sets every date to DateTime.MinValue, and always
            // makes the user approved and not locked; SqlMembershipProvider stores these per user
            // and, with userIsOnline true, updates the last-activity time.
            return new MembershipUser(Name, SPContent.Attr(user, "Login"), (int?)user.Attribute("Id"), SPContent.Attr(user, "Email"),
                SPContent.Attr(user, "PasswordQuestion"), null, true, false, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        public override bool ValidateUser(string username, string password)
        {
            XElement user = Elements(username).FirstOrDefault();
            // The stub compares only the clear-text password; SqlMembershipProvider also rejects
            // unapproved or locked-out users and counts failed attempts.
            return user != null && !string.IsNullOrEmpty(password) && SPContent.Attr(user, "Password") == password;
        }

        /// <summary>
        /// Gives the user a new generated password when the answer matches the user's answer
        /// (case and surrounding blanks aside).
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            lock (SPContent.Sync)
            {
                List<XElement> users = Elements(username);
                if (users.Count == 0)
                    throw new ProviderException("The user was not found.");
                if (!string.Equals(SPContent.Attr(users[0], "PasswordAnswer").Trim(), (answer ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                    throw new MembershipPasswordException("The password answer is wrong.");
                string password = Membership.GeneratePassword(MinRequiredPasswordLength, MinRequiredNonAlphanumericCharacters);
                foreach (XElement user in users)
                    user.SetAttributeValue("Password", password);
                SPContent.Save();
                return password;
            }
        }

        #region Not used by the parts

        /// <summary>
        /// From here on each member throws NotSupportedException, where SqlMembershipProvider
        /// returns a value or does the work.
        /// </summary>
        public override int MaxInvalidPasswordAttempts
        {
            get { throw new NotSupportedException(); }
        }

        public override int PasswordAttemptWindow
        {
            get { throw new NotSupportedException(); }
        }

        public override string PasswordStrengthRegularExpression
        {
            get { throw new NotSupportedException(); }
        }

        public override bool RequiresUniqueEmail
        {
            get { throw new NotSupportedException(); }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            throw new NotSupportedException();
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            throw new NotSupportedException();
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException();
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            throw new NotSupportedException();
        }

        public override string GetUserNameByEmail(string email)
        {
            throw new NotSupportedException();
        }

        public override bool UnlockUser(string userName)
        {
            throw new NotSupportedException();
        }

        public override void UpdateUser(MembershipUser user)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}

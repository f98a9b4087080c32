/*
 * Exercises the password recovery part on password.aspx as an anonymous visitor. Recover posts the
 * user name step, then the answer step, and returns the last page. Mail goes to a captured SMTP
 * server, and passwords are checked through ContentMembershipProvider against the farm's stored
 * user.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ContentMembership;
using Xunit;

namespace Parts.Tests
{
    public class PasswordRecoveryTests
    {
        /// <summary>
        /// Name prefixes of the user-name step's and the question step's controls.
        /// </summary>
        private const string UserNameStep = "Recovery$ctl00$ctl00$", QuestionStep = "Recovery$ctl00$ctl01$";

        private static Farm NewFarm()
        {
            return new Farm(@"<Farm><Site Url='/'>
  <User Id='1' Login='alice' Name='Alice' Email='alice@example.org' Password='old-pass!' PasswordQuestion='Favourite colour?' PasswordAnswer='blue' />
  <Web Url='/' Title='Home' AnonymousAccess='true'>
    <Page Url='password.aspx'><WebPart Id='Recovery' Type='BRILARIA.WebControls.Membership.PasswordRecovery, BRILARIA.WebControls.Membership' /></Page>
  </Web></Site></Farm>");
        }

        /// <summary>
        /// Gives the user name, then the answer, as an anonymous visitor; returns the last page.
        /// </summary>
        private static string Recover(Farm farm, string user, string answer)
        {
            Browser browser = farm.SignIn(null);
            browser.Get("/password.aspx");
            string page = browser.Post("/password.aspx", new Dictionary<string, string> { { UserNameStep + "UserName", user }, { UserNameStep + "SubmitButton", "Submit" } });
            // A null answer stops after the first step so its page can be checked.
            if (answer == null)
                return page;
            // The stored question shows the user was found.
            Assert.Contains("Favourite colour?", page);
            return browser.Post("/password.aspx", new Dictionary<string, string> { { QuestionStep + "Answer", answer }, { QuestionStep + "SubmitButton", "Submit" } });
        }

        [Fact]
        public void TheRightAnswerMailsANewPasswordThatSignsIn()
        {
            using (Smtp smtp = new Smtp())
            using (Farm farm = NewFarm())
            {
                // " Blue " passes against the stored "blue", so the answer is compared ignoring
                // case and surrounding spaces.
                Assert.Contains("A new password has been sent to your e-mail address.", Recover(farm, "alice", " Blue "));

                string mail = Assert.Single(smtp.Messages);
                Assert.Contains("To: alice@example.org", mail);
                Assert.Contains("User Name: alice", mail);
                // The mailed password runs up to the first whitespace.
                string password = Regex.Match(mail, "Password: (\\S+)").Groups[1].Value;
                ContentMembershipProvider provider = new ContentMembershipProvider();
                // The new password is valid and the old one no longer is.
                Assert.True(provider.ValidateUser("alice", password));
                Assert.False(provider.ValidateUser("alice", "old-pass!"));
            }
        }

        /// <summary>
        /// Mono's control shows its success view after a wrong answer too, but nothing is reset
        /// and nothing is sent.
        /// </summary>
        [Fact]
        public void AWrongAnswerOrAnUnknownUserRecoversNothing()
        {
            using (Smtp smtp = new Smtp())
            using (Farm farm = NewFarm())
            {
                Assert.Contains("No user with that user name was found.", Recover(farm, "nobody", null));
                // A wrong answer for a known user.
                Recover(farm, "alice", "red");

                Assert.Empty(smtp.Messages);
                // Nothing was mailed, and the old password still works.
                Assert.True(new ContentMembershipProvider().ValidateUser("alice", "old-pass!"));
            }
        }
    }
}

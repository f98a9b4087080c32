/*
 * Runs the host's activate command for MySiteCreate on /projects as a mono process. It then checks
 * the web's MasterUrl in the farm content and the messages in the event log files. The first test
 * starts with no MasterUrl and expects mysite.master under the web's master page catalog, plus a
 * log entry. The second starts with another master and expects it kept and no log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Parts.Tests
{
    public class MySiteCreateTests
    {
        /// <summary>
        /// Runs the host's activate command as a process, its event log in a folder of the test.
        /// </summary>
        private static string Activate(Farm farm, string eventLog)
        {
            // The variable is set for the whole test process and is inherited by the started
            // process, pointing Mono's event log at the given folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventLog);
            return Programs.Run("SharePointHost.exe", "activate --feature MySiteCreate --url " + farm.Url + "/projects --property MasterName=mysite.master --content " + farm.ContentPath, Programs.Folder);
        }

        private static string MasterUrl(Farm farm)
        {
            // Null when /projects has no MasterUrl attribute.
            return (string)farm.Content.Descendants("Web").Single(w => (string)w.Attribute("Url") == "/projects").Attribute("MasterUrl");
        }

        [Fact]
        public void ActivationReplacesTheDefaultMasterAndLogsIt()
        {
            using (Farm farm = new Farm("<Farm><Site Url='/'><Web Url='/' Title='Home'><Web Url='/projects' Title='Projects' /></Web></Site></Farm>"))
            {
                string eventLog = Programs.NewFolder();
                Assert.Contains("Operation completed successfully.", Activate(farm, eventLog));

                Assert.Equal("/projects/_catalogs/masterpage/mysite.master", MasterUrl(farm));
                Assert.Contains("MasterUrl property updated for web Projects", string.Concat(Directory.GetFiles(eventLog, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText)));
            }
        }

        [Fact]
        public void AnotherMasterIsLeftAlone()
        {
            using (Farm farm = new Farm("<Farm><Site Url='/'><Web Url='/' Title='Home'><Web Url='/projects' Title='Projects' MasterUrl='/projects/_catalogs/masterpage/team.master' /></Web></Site></Farm>"))
            {
                string eventLog = Programs.NewFolder();
                Activate(farm, eventLog);

                Assert.Equal("/projects/_catalogs/masterpage/team.master", MasterUrl(farm));
                // No log file at all shows nothing was logged.
                Assert.Empty(Directory.GetFiles(eventLog, "*.log", SearchOption.AllDirectories));
            }
        }
    }
}

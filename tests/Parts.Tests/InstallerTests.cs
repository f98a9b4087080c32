/*
 * Runs the installer as a separate mono process on a throwaway web.config, then checks its printed
 * output and the merged file. Sections must be added once across two runs, and an existing section
 * declaration must keep its type. A quoted path with a space must be accepted, and a missing flag
 * or file must be reported.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Parts.Tests
{
    public class InstallerTests
    {
        private static string Install(string arguments)
        {
            return Programs.Run("BRILARIA.Install.exe", arguments, Programs.Folder);
        }

        private static string NewWebConfig()
        {
            string path = Path.Combine(Programs.NewFolder(), "web.config");
            // The existing exceptionHandling declaration with type "Kept, Kept" shows whether the
            // installer overwrites sections it finds.
            File.WriteAllText(path, "<configuration><configSections><section name=\"exceptionHandling\" type=\"Kept, Kept\" /></configSections><appSettings /></configuration>");
            return path;
        }

        [Fact]
        public void MergesTheEnterpriseLibrarySectionsOnce()
        {
            string webConfig = NewWebConfig();
            string arguments = "-webconfigpath " + webConfig + " -url http://127.0.0.1/ -ownerlogin admin -owneremail admin@example.org";

            Assert.Contains("Updating configuration...", Install(arguments));
            // Second run on the same file; the Single checks below prove nothing is added twice.
            Install(arguments);

            XmlDocument doc = new XmlDocument();
            doc.Load(webConfig);
            Assert.Equal("Kept, Kept", doc.SelectSingleNode("/configuration/configSections/section[@name='exceptionHandling']/@type").Value);
            Assert.Single(doc.SelectNodes("/configuration/configSections/section[@name='loggingConfiguration']"));
            Assert.Single(doc.SelectNodes("/configuration/exceptionHandling/exceptionPolicies/add[@name='Global Policy']"));
            Assert.Single(doc.SelectNodes("/configuration/loggingConfiguration"));
        }

        [Fact]
        public void AQuotedPathWithASpaceIsFound()
        {
            // The folder name adds a space, and NewFolder keeps the path lowercase.
            string webConfig = Path.Combine(Programs.NewFolder(), "my site", "web.config");
            Directory.CreateDirectory(Path.GetDirectoryName(webConfig));
            File.Copy(NewWebConfig(), webConfig);

            // Quoting keeps the spaced path together as one argument.
            Assert.Contains("Updating configuration...", Install("-webconfigpath \"" + webConfig + "\" -url http://127.0.0.1/ -ownerlogin admin -owneremail admin@example.org"));
            Assert.Contains("loggingConfiguration", File.ReadAllText(webConfig));
        }

        [Fact]
        public void AMissingFlagIsReported()
        {
            // -owneremail is left out.
            string output = Install("-webconfigpath " + NewWebConfig() + " -url http://127.0.0.1/ -ownerlogin admin");

            Assert.Contains("Invalid parameter(s)", output);
        }

        [Fact]
        public void AWrongPathIsReported()
        {
            // The folder does not exist.
            string output = Install("-webconfigpath /tmp/no-such-folder/web.config -url http://127.0.0.1/ -ownerlogin admin -owneremail a@example.org");

            Assert.Contains("Your web.config file was not found", output);
        }
    }
}

using System.Diagnostics;
using System.IO;
using Xunit;

namespace Parts.Tests
{
    public class WcfTests
    {
        /// <summary>
        /// The console program, its app.config pointed at the test's host, calls both services
        /// through its generated clients; each Enter lets it go on. Mono 6.8 here at times aborts
        /// at exit, after both replies, so only the start of the output is matched.
        /// </summary>
        [Fact]
        public void TheConsoleProgramPrintsTheRepliesOfBothServices()
        {
            using (Farm farm = new Farm("<Farm />"))
            {
                farm.SignIn(null);
                string exe = Path.Combine(Programs.NewFolder(), "SharePointConsoleApplication1.exe");
                File.Copy(Path.Combine(Programs.Folder, "SharePointConsoleApplication1.exe"), exe);
                File.WriteAllText(exe + ".config", File.ReadAllText(Path.Combine(Programs.Folder, "SharePointConsoleApplication1.exe.config")).Replace(":8080/", ":" + farm.Port + "/"));
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                using (Process process = Process.Start(start))
                {
                    process.StandardInput.Write("\n\n");
                    string output = process.StandardOutput.ReadToEnd();
                    Assert.Matches("^You entered: Some more Text, Entered on: .+\nYou entered: Some qualaro Text, Entered on: .+\n", output);
                }
            }
        }
    }
}

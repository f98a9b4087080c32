using System;
using System.Diagnostics;
using System.IO;

namespace Parts.Tests
{
    /// <summary>
    /// Starts a program of the build the way a user does: under mono, in a given folder.
    /// </summary>
    public static class Programs
    {
        public static string Folder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// Runs the program to its end and returns what it printed; a content file, when given,
        /// is named by SP_CONTENT.
        /// </summary>
        public static string Run(string exe, string arguments, string workingDirectory, string content = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, exe) + "\" " + arguments);
            start.WorkingDirectory = workingDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            if (content != null)
                start.EnvironmentVariables["SP_CONTENT"] = content;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// A new lowercase folder under the temp path (the installer lowercases its arguments).
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath().ToLowerInvariant(), "parts-" + Path.GetRandomFileName().Replace(".", ""));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}

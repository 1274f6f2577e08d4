/*
 * Runs the SetupNet launcher under mono, with the recording msiexec script from stubs/msiexec
 * first on PATH, and checks the arguments it received for each locale. RunSetupNet sets the log
 * path and the locale, waits for the launcher to exit, then waits for the log to fill before
 * reading and deleting it. The theory compares the recorded line with the package path, plus the
 * German transform for German locales.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Starts SetupNet.exe as a user would, with the MSIEXEC.EXE stand-in on PATH, and reads what
    /// the stand-in recorded.
    /// </summary>
    public class SetupNetTests
    {
        private static string RunSetupNet(string lang)
        {
            string root = Repo.Root;
            string exe = Path.Combine(root, "SetupNet", "bin", Repo.Configuration, "net48", "SetupNet.exe");
            string log = Path.GetTempFileName();
            // UseShellExecute is off so that the environment changes below reach the child
            // process.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            // Putting the stubs folder first makes its msiexec win over any other on PATH; the
            // entries are joined with a colon.
            psi.EnvironmentVariables["PATH"] = Path.Combine(root, "stubs", "msiexec") + ":" + Environment.GetEnvironmentVariable("PATH");
            psi.EnvironmentVariables["MSIEXEC_LOG"] = log;
            // LANG and LC_ALL both carry the locale, so the launcher sees it whichever one it
            // reads.
            psi.EnvironmentVariables["LANG"] = lang;
            psi.EnvironmentVariables["LC_ALL"] = lang;
            using (var p = Process.Start(psi))
            {
                // Fails if the launcher runs longer than 60 seconds.
                Assert.True(p.WaitForExit(60000));
            }
            // The launcher does not wait for the installer, so give the stand-in a moment.
            for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            string recorded = File.ReadAllText(log).Trim();
            File.Delete(log);
            return recorded;
        }

        [Theory]
        [InlineData("de_DE.UTF-8", true)]
        [InlineData("de_LI.UTF-8", true)]
        [InlineData("en_US.UTF-8", false)]
        public void InstallerIsStartedWithThePackageAndTheGermanTransformOnlyForGerman(string lang, bool german)
        {
            string msi = Path.Combine(Repo.Root, "SetupNet", "bin", Repo.Configuration, "net48", "ValneTro_V1_60_offline_installer_x86x64.msi");
            // The expected log line wraps each argument in brackets, e.g. [/i][path to the .msi],
            // followed by [TRANSFORMS=:de.mst] for de_DE and de_LI only.
            string expected = "[/i][" + msi + "]" + (german ? "[TRANSFORMS=:de.mst]" : "");
            Assert.Equal(expected, RunSetupNet(lang));
        }
    }
}

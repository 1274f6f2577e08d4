/*
 * Locates the checkout root by walking up from the test assembly's folder and supplies the build
 * configuration name, so tests can build paths to built programs such as SetupNet.
 */
using System;
using System.IO;

namespace ValneTro.Tests
{
    /// <summary>Where the checkout and its build outputs are.</summary>
    internal static class Repo
    {
        /// <summary>
        /// Computed once, when the class is first used; it stays null if no parent folder contains
        /// SetupNet.
        /// </summary>
        internal static readonly string Root = FindRoot();

        internal static string Configuration
        {
            // Setting VALNETRO_CONFIGURATION selects another build; without it the Release outputs
            // are used.
            get { return Environment.GetEnvironmentVariable("VALNETRO_CONFIGURATION") ?? "Release"; }
        }

        private static string FindRoot()
        {
            string dir = Path.GetDirectoryName(typeof(Repo).Assembly.Location);
            while (dir != null && !Directory.Exists(Path.Combine(dir, "SetupNet")))
            {
                // The trailing separator is trimmed so each step moves up to the parent folder.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}

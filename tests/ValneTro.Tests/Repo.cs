using System;
using System.IO;

namespace ValneTro.Tests
{
    /// <summary>Where the checkout is, and the folder of this run for the files the tests write.</summary>
    internal static class Repo
    {
        internal static readonly string Root = FindRoot();

        /// <summary>
        /// A folder of this run only: other runs' files and whatever else lies in the shared temp
        /// folder stay out of the program's file dialogs.
        /// </summary>
        internal static readonly string Temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "valnetro-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        private static string FindRoot()
        {
            string dir = Path.GetDirectoryName(typeof(Repo).Assembly.Location);
            while (dir != null && !Directory.Exists(Path.Combine(dir, "001_SetupNet")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}

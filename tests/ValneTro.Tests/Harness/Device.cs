/*
 * Runs the device program under mono as a separate process, which links a pseudo-terminal at Port
 * and writes each order it receives to a temporary log file that Log reads back. The constructor
 * returns only once the port path exists. Dispose stops the process and waits for the path to
 * vanish. Because the path is fixed, Devices are used one at a time, each disposed before the next
 * is made.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ValneTro.Tests
{
    /// <summary>
    /// Starts the device stand-in (stubs/Device) on a pseudo-terminal linked at /dev/ttyUSB0, as
    /// start-valnetro.sh does, and stops it again.
    /// </summary>
    internal sealed class Device : IDisposable
    {
        internal const string Port = "/dev/ttyUSB0";
        private readonly Process process_g;
        private readonly string logFile_g;

        internal Device(params string[] args)
        {
            // The log file is created empty up front, so Log can open it even before the first
            // order arrives.
            logFile_g = Path.GetTempFileName();
            string exe = Path.Combine(Repo.Root, "stubs", "Device", "bin", "Release", "net48", "DeviceStandIn.exe");
            // Extra arguments, such as an error option with its codes, are appended after the link
            // and log options.
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --link " + Port + " --log \"" + logFile_g + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            process_g = Process.Start(psi);
            // Waits at most 100 × 50 ms, about five seconds, for the link to appear.
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
            {
                Thread.Sleep(50);
            }
            if (!File.Exists(Port))
            {
                // The process's error output goes into the message.
                throw new InvalidOperationException("device stand-in did not start: " + process_g.StandardError.ReadToEnd());
            }
        }

        /// <summary>The orders the stand-in has logged so far.</summary>
        internal string Log
        {
            get
            {
                // Opened with shared read-write access, so the file can be read while the running
                // process still has it open for writing.
                using (var stream = new FileStream(logFile_g, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public void Dispose()
        {
            if (!process_g.HasExited)
            {
                // A normal termination request comes first; only if the process has not exited
                // within five seconds is it killed outright.
                Process.Start("kill", process_g.Id.ToString()).WaitForExit();
                if (!process_g.WaitForExit(5000))
                {
                    process_g.Kill();
                }
            }
            // Waits up to 2.5 seconds for the link to go away; otherwise a following Device could
            // see the old path and return before its own process is ready.
            for (int i = 0; i < 50 && File.Exists(Port); i++)
            {
                Thread.Sleep(50);
            }
        }
    }
}

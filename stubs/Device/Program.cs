// Stand-in for the two-transducer ultrasonic safety sensor and its USB serial adapter, written for
// this project. Usage (under Mono; the host needs LD_PRELOAD=stubs/native/libmodemlines.so):
//   mono DeviceStandIn.exe [--link /dev/ttyUSB0] [--distance 120] [--distance2 N] [--log FILE]
//                          [--address N] [--error E1[,E2]]
using System;
using System.IO;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace ValneTro.DeviceStandIn
{
    static class Program
    {
        const string USAGE_C = "usage: DeviceStandIn [--link PATH] [--distance CM] [--distance2 CM] [--log FILE]"
            + " [--address N] [--error E1[,E2]]";
        /// <summary>Serial number of the delivered device (README).</summary>
        const string SERIAL_C = "VTS-2024-0001-000123";

        /// <summary>
        /// Options: --link port name (default /dev/ttyUSB0); --distance object distance in cm seen
        /// by W1 (default 120, 0 = none) and --distance2 by W2 (default: the same); --log file
        /// for the order log (default stderr); --address bus address (255 stand-alone, 0 master);
        /// --error error codes of µC1 and µC2 for order 7.
        /// </summary>
        static int Main(string[] args)
        {
            string sLink = "/dev/ttyUSB0";
            string sLogFile = null;
            int s32Distance = 120;
            int s32Distance2 = -1;
            int s32Address = 255;
            int s32Error1 = 0;
            int s32Error2 = 0;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--link": sLink = args[++i]; break;
                        case "--distance": s32Distance = int.Parse(args[++i]); break;
                        case "--distance2": s32Distance2 = int.Parse(args[++i]); break;
                        case "--log": sLogFile = args[++i]; break;
                        case "--address": s32Address = int.Parse(args[++i]); break;
                        case "--error":
                            string[] codes = args[++i].Split(',');
                            s32Error1 = int.Parse(codes[0]);
                            s32Error2 = codes.Length > 1 ? int.Parse(codes[1]) : 0;
                            break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
                if (s32Distance < 0 || s32Distance > 255 || s32Distance2 > 255 || s32Address < 0 || s32Address > 255
                    || s32Error1 < 0 || s32Error1 > 255 || s32Error2 < 0 || s32Error2 > 255)
                {
                    throw new ArgumentException("value out of range");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(USAGE_C);
                return 2;
            }
            TextWriter log = sLogFile == null ? Console.Error : new StreamWriter(sLogFile, true);
            using (PseudoTerminal terminal = new PseudoTerminal(sLink))
            {
                // SIGTERM or SIGINT removes the port link before the stand-in ends.
                UnixSignal[] signals = new UnixSignal[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) };
                Thread signalThread = new Thread(() =>
                {
                    UnixSignal.WaitAny(signals, -1);
                    terminal.Dispose();
                    log.Flush();
                    Environment.Exit(0);
                });
                signalThread.IsBackground = true;
                signalThread.Start();
                SensorDevice device = new SensorDevice(terminal, log, SERIAL_C, s32Address, s32Distance,
                    s32Distance2 < 0 ? s32Distance : s32Distance2, s32Error1, s32Error2);
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " ready: " + terminal.SlaveName + " linked at " + sLink
                    + ", serial " + SERIAL_C + ", address " + s32Address);
                log.Flush();
                device.Run();
            }
            return 0;
        }
    }
}

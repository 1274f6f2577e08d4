// Stand-in for the two-transducer ultrasonic safety sensor and its USB serial adapter, written for
// this project. Usage (under Mono; the host needs LD_PRELOAD=stubs/native/libmodemlines.so):
//   mono DeviceStandIn.exe [--link /dev/ttyUSB0] [--distance 120] [--distance2 N] [--log FILE]
//                          [--serial S] [--address N] [--error E1[,E2]] [--old-framing]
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
            + " [--serial S] [--address N] [--error E1[,E2]] [--old-framing]";

        /// <summary>
        /// Options: --link port name (default /dev/ttyUSB0); --distance object distance in cm seen
        /// by W1 (default 120, 0 = none) and --distance2 by W2 (default: the same); --log file
        /// for the order log (default stderr); --serial 20 characters (shorter ones are padded
        /// with '0'); --address bus address (255 stand-alone, 0 master); --error error codes of
        /// µC1 and µC2 for order 7; --old-framing: no order ACK (an old device).
        /// </summary>
        static int Main(string[] args)
        {
            string sLink = "/dev/ttyUSB0";
            string sLogFile = null;
            string sSerial = "VTS-2024-0001-000123";
            int s32Distance = 120;
            int s32Distance2 = -1;
            int s32Address = 255;
            int s32Error1 = 0;
            int s32Error2 = 0;
            bool bOldFraming = false;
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
                        case "--serial": sSerial = args[++i]; break;
                        case "--address": s32Address = int.Parse(args[++i]); break;
                        case "--error":
                            string[] codes = args[++i].Split(',');
                            s32Error1 = int.Parse(codes[0]);
                            s32Error2 = codes.Length > 1 ? int.Parse(codes[1]) : 0;
                            break;
                        case "--old-framing": bOldFraming = true; break;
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
            sSerial = sSerial.Length >= 20 ? sSerial.Substring(0, 20) : sSerial.PadRight(20, '0');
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
                SensorDevice device = new SensorDevice(terminal, log, sSerial, s32Address, s32Distance,
                    s32Distance2 < 0 ? s32Distance : s32Distance2, s32Error1, s32Error2, bOldFraming);
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " ready: " + terminal.SlaveName + " linked at " + sLink
                    + ", serial " + sSerial + ", address " + s32Address);
                log.Flush();
                device.Run();
            }
            return 0;
        }
    }
}

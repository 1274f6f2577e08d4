/*
 * Sends device orders over the serial port held in actualCOMport_g and turns the replies into
 * strings, integer arrays or status codes. Most methods that other code calls wrap a private
 * worker ending in 2 in a retry loop of up to s32_numberOfRepetitionsUSBRequests_g attempts, and
 * stop at the first result that is not the failure marker -1 or null. Each worker sends an order
 * code with a bus address, then reads a fixed-length reply or waits for an acknowledgement.
 * Outgoing data goes out one byte at a time, each byte followed by its complement 255-b, with a
 * short busy-wait after every byte. The reset, stand-alone and slave-init orders raise ReadTimeout
 * to at least 8000 ms while they wait and then put the old value back; getPermanentEcho streams
 * echo data into two charts until s32BreakupWhileFlag_g becomes non-zero.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace ValneTro
{
    public partial class Communication : IDisposable
    {
        /// <summary>
        /// Sends each array byte followed by its complement 255-b, so 0x12 goes out as 0x12 then
        /// 0xED and 0x00 as 0x00 then 0xFF; the device receives twice as many bytes as the array
        /// holds. Returns 0 once the loop has run through, and -1 if an exception, such as one from
        /// a null array, reaches the catch.
        /// </summary>
        private int sendBytesAndCplToComPort(byte[] s16intToSend_ai)
        {
            // -1 stays the result only when an exception skips the assignments below.
            int s32Result = -1;

            try
            {
                // Counts down the bytes still to send; an empty array skips the loop and gives 0.
                int s32RestLaenge = s16intToSend_ai.Length;
                int s32Position;
                byte[] u8intToSend = new byte[1];
                byte[] cplOfu8intToSend = new byte[1];

                s32Position = 0;
                while (s32RestLaenge > 0)
                {

                    if ((s16intToSend_ai[s32Position] > 255) || (s16intToSend_ai[s32Position] < 0))
                    {
                        s32Result = 7;
                        s32RestLaenge = 0;
                        continue;
                    }

                    u8intToSend[0] = (byte)s16intToSend_ai[s32Position];
                    sendByteAndWait(u8intToSend[0]);
                    // The complement is computed from the byte just sent, so the two bytes of each
                    // pair always add up to 255.
                    cplOfu8intToSend[0] = (byte)(255 - u8intToSend[0]);
                    sendByteAndWait(cplOfu8intToSend[0]);
                    s32RestLaenge -= 1;
                    s32Position++;
                }
                // Write errors are caught inside sendByteAndWait, so 0 here means the loop
                // finished, not that every byte reached the device.
                if (s32Result != 7)
                {
                    s32Result = 0;
                } 

            }
            catch 
            {
            }

            return s32Result;
        }

        /// <summary>
        /// String overload: each char goes out as one byte plus its complement. A char above 255,
        /// for example code 256, sets result 7 and ends the loop; pairs for the chars before it
        /// have already been sent, so the device may get only part of the sequence. A null string
        /// throws on Length and ends in -1, and an empty string gives 0.
        /// </summary>
        private int sendBytesAndCplToComPort(string s16intToSend_ai)
        {
            int s32Result = -1;

            try
            {
                int s32RestLaenge = s16intToSend_ai.Length;
                int s32Position;
                byte[] u8intToSend = new byte[1];
                byte[] cplOfu8intToSend = new byte[1];

                s32Position = 0;
                while (s32RestLaenge > 0)
                {

                    if ((s16intToSend_ai[s32Position] > 255) || (s16intToSend_ai[s32Position] < 0))
                    {
                        s32Result = 7;
                        // Zeroing the remaining length and continuing leaves the loop without
                        // advancing, and the check after the loop keeps the 7.
                        s32RestLaenge = 0;
                        continue;
                    }

                    // The cast loses nothing, because the range check above has limited the char
                    // to 0..255.
                    u8intToSend[0] = (byte)s16intToSend_ai[s32Position];
                    sendByteAndWait(u8intToSend[0]);
                    cplOfu8intToSend[0] = (byte)(255 - u8intToSend[0]);
                    sendByteAndWait(cplOfu8intToSend[0]);
                    s32RestLaenge -= 1;
                    s32Position++;
                }
                if (s32Result != 7)
                {
                    s32Result = 0;
                }

            }
            catch
            {
            }

            return s32Result;
        }

        /// <summary>
        /// Writes one byte directly to the port's base stream, then spins until 0.1 ms has passed
        /// on myStopwatch_g, which spaces consecutive bytes apart. Stopwatch.Frequency / 1000 / 10
        /// is the number of ticks in 0.1 ms: with a 10,000,000 Hz stopwatch it is 1000 ticks. Any
        /// exception, including one from a closed or null port, is swallowed here.
        /// </summary>
        private void sendByteAndWait(byte byteToSend_i)
        {
            try
            {
                actualCOMport_g.BaseStream.WriteByte(byteToSend_i);
                myStopwatch_g.Start();  // start measuring of time
                do
                {
                } while ( myStopwatch_g.ElapsedTicks <= Stopwatch.Frequency / 1000 / 10); // 0.1 ms
                // Reset stops the shared stopwatch and sets it to zero. Without it, the elapsed
                // time would carry over from byte to byte, and every later wait would end at once.
                myStopwatch_g.Reset();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Calls getFWVersionOfUSis2 until it returns a non-null string or the repeat count runs
        /// out. If the count is 0 or less, no request is sent and null is returned.
        /// </summary>
        internal string getFWVersionOfUSis(int addr_i)
        {
            string s32Result = null;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ( ( s32Result == null ) && ( s32Counter > 0 ) )
            {
                s32Result = getFWVersionOfUSis2(addr_i);
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 1 to addr_i and reads a 38-byte reply, turning each byte into one char.
        /// Bytes 0..18 form the first line and bytes 19..37 the second. Returns null when the order
        /// result is non-zero or no reply is read.
        /// </summary>
        private string getFWVersionOfUSis2(int addr_i)
        {
            string s32Result = null;

            if (SendOrderFunctionPTR(1, addr_i) == 0)
            {
                int[] readBytes = readBytesFromComPort(38);
                if (readBytes != null)
                {
                    string Version = "";
                    int i = 0;
                    foreach (int element in readBytes)
                    {
                        if (i == 19)
                        {
                            // Trims the padding from the end of the first line before the newline;
                            // the final Trim only affects the start of line one and the end of
                            // line two.
                            Version = Version.Trim() + "\n";
                        }
                        Version = Version + ((char)element).ToString();
                        i++;
                    }
                    s32Result = Version.Trim();
                }
            }

            return s32Result;
        }

        /// <summary>
        /// Hands the open port to CloseSerial on a new thread, so this call returns without waiting
        /// for the close to finish. Nothing happens when the port is null or already closed, and
        /// actualCOMport_g keeps its reference.
        /// </summary>
        internal void Destroy()
        {
            if ((actualCOMport_g != null) && (actualCOMport_g.IsOpen == true))
            {
                Thread myCloseSerial = new Thread(new ParameterizedThreadStart(CloseSerial));
                myCloseSerial.Start(actualCOMport_g);
            }
        }

        /// <summary>
        /// Retries only while ResetDevice2 returns -1. Any other value, including a non-zero code
        /// from ReceiveUSB_ResponseAck, ends the loop and is returned unchanged.
        /// </summary>
        internal int ResetDevice(int addr_i)
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == -1) && (s32Counter > 0))
            {
                s32Result = ResetDevice2(addr_i);
                s32Counter -= 1;
            }

            return s32Result;
        }

        /// <summary>
        /// Sends order 8 and waits for an acknowledgement with a longer timeout. Returns the
        /// acknowledgement code, or -1 when the order fails.
        /// </summary>
        private int ResetDevice2(int addr_i)
        {
            int s32Result = -1;

            if (SendOrderFunctionPTR(8, addr_i) == 0)
            {
                int s32RestTimeout;

                // Saves the caller's timeout. A timeout under 8000 ms is raised to 8000 and an
                // infinite one (-1) is left alone: 500 becomes 8000 during the wait and goes back
                // to 500 afterwards, and 10000 stays 10000.
                s32RestTimeout = actualCOMport_g.ReadTimeout;
                if ((actualCOMport_g.ReadTimeout < 8000) && (actualCOMport_g.ReadTimeout != -1))
                {
                    actualCOMport_g.ReadTimeout = 8000;
                }
                s32Result = ReceiveUSB_ResponseAck();
                // Restores the saved timeout, so later requests do not inherit the 8000 ms wait.
                actualCOMport_g.ReadTimeout = s32RestTimeout;

            }

            return s32Result;
        }

        /// <summary>
        /// Retries while the result is -1. A 9 or a 255 from the worker counts as a final answer
        /// and stops the loop.
        /// </summary>
        internal int getMUSBusAddrOfConnectedUSis()
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == -1) && (s32Counter > 0))
            {
                s32Result = getMUSBusAddrOfConnectedUSis2();
                s32Counter -= 1;
            }

            return s32Result;
        }

        /// <summary>
        /// When bNewUSB_protocoll is set, sends order 23 to address 223 and reads one byte. A byte
        /// that checkAddr accepts is returned as the address, and any other byte gives 9. Without
        /// the flag nothing is sent and 255 is returned. A null or empty reply keeps -1, so the
        /// wrapper tries again.
        /// </summary>
        private int getMUSBusAddrOfConnectedUSis2()
        {
            int s32Result = -1;

            if (bNewUSB_protocoll)
            {
                if (SendOrderFunctionPTR(23, 223) == 0)
                {
                    int[] readBytes = readBytesFromComPort(1);
                    if (readBytes != null)
                    {
                        if (readBytes.Length >= 1)
                        {
                            if (checkAddr(readBytes[0]))
                            {
                                s32Result = readBytes[0];
                            }
                            else
                            {
                                s32Result = 9;
                            }
                        }
                    }
                }
            }
            else
            {
                s32Result = 255;
            }

            return s32Result;
        }

        /// <summary>
        /// Unlike the other wrappers, this one allows a fixed 10 attempts instead of
        /// s32_numberOfRepetitionsUSBRequests_g.
        /// </summary>
        internal int[] getParameters(int addr_i)
        {
            int[] s32Parameters = null;
            int s32Counter = 10;

            while ((s32Parameters == null) && (s32Counter > 0))
            {
                s32Parameters = getParameters2(addr_i);
                s32Counter -= 1;
            }
            return s32Parameters;
        }

        /// <summary>
        /// Sends order 2 and returns the 64-byte reply as raw int values, or null when the order or
        /// the read fails.
        /// </summary>
        private int[] getParameters2(int addr_i)
        {
            int[] s32Parameters = null;

            if (SendOrderFunctionPTR(2, addr_i) == 0)
            {
                s32Parameters = readBytesFromComPort(64);
            }

            return s32Parameters;
        }

        /// <summary>
        /// Retries setParameters2 while it returns -1. Each attempt sends the order and the whole
        /// data block again.
        /// </summary>
        internal int setParameters(int[] s32Parameters_ai, int addr_i)
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == -1) && (s32Counter > 0))
            {
                s32Result = setParameters2(s32Parameters_ai, addr_i);
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends nothing unless there are at least 64 entries. Order 3 goes out through
        /// sendOrderToUSIS, the values follow through sendBytesAndCplToComPort, and only a
        /// Receive_AckForData result of 0 gives 0; a failure at any step leaves -1.
        /// </summary>
        private int setParameters2(int[] s32Parameters_ai, int addr_i)
        {
            int s32Result = -1;
            if (s32Parameters_ai != null)
            {
                if (s32Parameters_ai.Length >= 64)
                {
                    if (sendOrderToUSIS(3, addr_i) == 0)
                    {
                        if (sendBytesAndCplToComPort(s32Parameters_ai) == 0)
                        {
                            if (Receive_AckForData() == 0)
                            {
                                s32Result = 0;
                            }
                        }
                    }
                }
            }

            return s32Result;
        }

        /// <summary>
        /// Retries while the result is -1 or 4, up to the usual repeat count.
        /// </summary>
        private int setPassword1(byte[] bPasswordHash_a)
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while (((s32Result == -1 ) || ( s32Result == 4 )) && (s32Counter > 0))
            {
                s32Result = setPassword1_2(bPasswordHash_a);
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Needs a hash of at least 64 bytes. Sends order 20 to address 223, then every hash byte
        /// with its complement, so a 64-byte hash becomes 128 bytes on the wire. Success requires a
        /// data acknowledgement of 0.
        /// </summary>
        private int setPassword1_2(byte[] bPasswordHash_a)
        {
            int s32Result = -1;
            if (bPasswordHash_a != null)
            {
                if (bPasswordHash_a.Length >= 64)
                {
                    if (sendOrderToUSIS(20, 223) == 0)
                    {
                        if (sendBytesAndCplToComPort(bPasswordHash_a) == 0)
                        {
                            if (Receive_AckForData() == 0)
                            {
                                s32Result = 0;
                            }
                        }
                    }
                }
            }

            return s32Result;
        }

        /// <summary>
        /// Same retry rule as setPassword1: it repeats while the result is -1 or 4.
        /// </summary>
        private int setPassword2(byte[] bPasswordHash_a)
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while (((s32Result == -1) || (s32Result == 4)) && (s32Counter > 0))
            {
                s32Result = setPassword2_2(bPasswordHash_a);
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Same sequence as setPassword1_2, but with order 22 instead of 20.
        /// </summary>
        private int setPassword2_2(byte[] bPasswordHash_a)
        {
            int s32Result = -1;
            if (bPasswordHash_a != null)
            {
                if (bPasswordHash_a.Length >= 64)
                {
                    if (sendOrderToUSIS(22, 223) == 0)
                    {
                        if (sendBytesAndCplToComPort(bPasswordHash_a) == 0)
                        {
                            if (Receive_AckForData() == 0)
                            {
                                s32Result = 0;
                            }
                        }
                    }
                }
            }

            return s32Result;
        }

        /// <summary>
        /// Accepts 0..31 and the fixed values 223, 255, 143 and 191, and rejects everything else:
        /// 32, 100 and -1 all give false. getMUSBusAddrOfConnectedUSis2 uses it to check the reply
        /// byte.
        /// </summary>
        public Boolean checkAddr(int addr_i)
        {
            Boolean bResult = false;

            if (addr_i == 223)
            {
                bResult = true;
            }
            else if (addr_i == 255)
            {
                bResult = true;
            }
            else if (addr_i == 143)
            {
                bResult = true;
            }
            else if (addr_i == 191)
            {
                bResult = true;
            }
            else if ((addr_i >= 0) && (addr_i <= 31))
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Cleans up only the final string: NUL chars become spaces and the ends are trimmed, so a
        /// zero-padded field like "AB12\0\0" becomes "AB12". Null is returned unchanged when every
        /// attempt fails.
        /// </summary>
        internal string getSerialNumber(int addr_i)
        {
            string s32Result = null;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == null) && (s32Counter > 0))
            {
                s32Result = getSerialNumber2(addr_i);
                s32Counter -= 1;
            }
            if (s32Result != null)
            {
                s32Result = s32Result.Replace('\0', ' ').Trim();
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 17 and builds a 20-char string from the 20-byte reply, one char per byte,
        /// with no trimming here.
        /// </summary>
        private string getSerialNumber2(int addr_i)
        {
            string s32Result = null;

            if (SendOrderFunctionPTR(17, addr_i) == 0)
            {
                int[] readBytes = readBytesFromComPort(20);
                if (readBytes != null)
                {
                    s32Result = "";
                    foreach (int element in readBytes)
                    {
                        s32Result = s32Result + ((char)element).ToString();
                    }
                }
            }
            else
            {
                s32Result = null;
            }

            return s32Result;
        }

        /// <summary>
        /// Retries getBusConfig2 until it returns a non-null string or the repeat count runs out.
        /// </summary>
        internal string getBusConfig()
        {
            string s32Result = null;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == null) && (s32Counter > 0))
            {
                s32Result = getBusConfig2();
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 24 to address 223 and turns the 640-byte reply into a 640-char string. No
        /// trimming or NUL cleanup is done.
        /// </summary>
        private string getBusConfig2()
        {
            string s32Result = null;

            if (SendOrderFunctionPTR(24, 223) == 0)
            {
                int[] readBytes = readBytesFromComPort(640);
                if (readBytes != null)
                {
                    s32Result = "";
                    foreach (int element in readBytes)
                    {
                        s32Result = s32Result + ((char)element).ToString();
                    }
                }
            }
            else
            {
                s32Result = null;
            }

            return s32Result;
        }

        /// <summary>
        /// Retries GeraetWirdMaster2 while it returns null, up to the repeat count.
        /// </summary>
        internal string GeraetWirdMaster()
        {
            string s32Result = null;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == null) && (s32Counter > 0))
            {
                s32Result = GeraetWirdMaster2();
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 11 to address 223 and turns the 20-byte reply into a string. Unlike
        /// getSerialNumber, the NUL bytes are left in.
        /// </summary>
        private string GeraetWirdMaster2()
        {
            string s32Result = null;

            if (SendOrderFunctionPTR(11, 223) == 0)
            {
                int[] readBytes = readBytesFromComPort(20);
                if (readBytes != null)
                {
                    s32Result = "";
                    foreach (int element in readBytes)
                    {
                        s32Result = s32Result + ((char)element).ToString();
                    }
                }
            }

            return s32Result;
        }

        /// <summary>
        /// Retries while the result is -1. GeraetWirdStandAlone2 only ever returns 0 or -1.
        /// </summary>
        internal int GeraetWirdStandAlone()
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == -1) && (s32Counter > 0))
            {
                s32Result = GeraetWirdStandAlone2();
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 28 and waits for an acknowledgement with ReadTimeout raised to at least 8000
        /// ms. Any acknowledgement other than 0 becomes -1, so the wrapper retries; ResetDevice2,
        /// by contrast, passes the code through.
        /// </summary>
        private int GeraetWirdStandAlone2()
        {
            int s32Result = -1;

            if (SendOrderFunctionPTR(28, 223) == 0)
            {
                int s32RestTimeout;

                s32RestTimeout = actualCOMport_g.ReadTimeout;
                if ((actualCOMport_g.ReadTimeout < 8000) && (actualCOMport_g.ReadTimeout != -1))
                {
                    actualCOMport_g.ReadTimeout = 8000;
                }
                if (ReceiveUSB_ResponseAck() == 0)
                {
                    s32Result = 0;
                }
                actualCOMport_g.ReadTimeout = s32RestTimeout;

            }

            return s32Result;
        }

        /// <summary>
        /// The do-while makes at least one attempt, even when the repeat count is 0 or less.
        /// Address 143 always gets exactly one attempt, whatever the result. Other addresses retry
        /// while the result is null, so with a count of 3 and only null replies, address 5 is tried
        /// three times.
        /// </summary>
        internal string InitSlave(int addr_i)
        {
            string s32Result = null;
            int s32Counter = 0;

            do
            {
                s32Result = InitSlave2(addr_i);
                s32Counter += 1;
            } while ((s32Counter < s32_numberOfRepetitionsUSBRequests_g) && ( (s32Result == null) && ( addr_i != 143 ) ));
            return s32Result;
        }

        /// <summary>
        /// Sends order 12 through sendOrderToUSIS, then reads a 20-byte reply with ReadTimeout
        /// raised to at least 8000 ms, and restores the old timeout after the read.
        /// </summary>
        private string InitSlave2(int addr_i)
        {
            string s32Result = null;

            if (sendOrderToUSIS(12, addr_i) == 0)
            {
                int s32RestTimeout;

                s32RestTimeout = actualCOMport_g.ReadTimeout;
                if ((actualCOMport_g.ReadTimeout < 8000) && (actualCOMport_g.ReadTimeout != -1))
                {
                    actualCOMport_g.ReadTimeout = 8000;
                }

                int[] readBytes = readBytesFromComPort(20);
                if (readBytes != null)
                {
                    s32Result = "";
                    foreach (int element in readBytes)
                    {
                        s32Result = s32Result + ((char)element).ToString();
                    }
                }
                actualCOMport_g.ReadTimeout = s32RestTimeout;
            }

            return s32Result;
        }

        /// <summary>
        /// Retries getAllResults2 while it returns null, up to the repeat count.
        /// </summary>
        internal int[] getAllResults(int numberOfSlaves)
        {
            int[] s32Result = null;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == null) && (s32Counter > 0))
            {
                s32Result = getAllResults2(numberOfSlaves);
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 27 to address 143 and reads two bytes per slave, so 4 slaves mean 8 bytes in
        /// one array.
        /// </summary>
        private int[] getAllResults2(int numberOfSlaves)
        {
            int[] s32Result = null;

            if (SendOrderFunctionPTR(27, 143) == 0)
            {
                s32Result = readBytesFromComPort(numberOfSlaves * 2);
            }

            return s32Result;
        }

        /// <summary>
        /// Retries getResult2 while it returns null, up to the repeat count.
        /// </summary>
        internal int[] getResult(int addr_i)
        {
            int[] s32Result = null;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == null) && (s32Counter > 0))
            {
                s32Result = getResult2(addr_i);
                s32Counter -= 1;
            }
            return s32Result;
        }

        /// <summary>
        /// Sends order 27 to a single address and reads its two result bytes.
        /// </summary>
        private int[] getResult2(int addr_i)
        {
            int[] s32Result = null;

            if (SendOrderFunctionPTR(27, addr_i) == 0)
            {
                s32Result = readBytesFromComPort(2); 
            }

            return s32Result;
        }

        /// <summary>
        /// Streams echo data for two channels until s32BreakupWhileFlag_g leaves 0. Each cycle
        /// sends order 26 plus s32packets_i and reads two length bytes. It then switches the port
        /// to 921600 baud, writes 0xFF, and reads four blocks twice over: W1 echo, W1 measurement,
        /// W2 echo, W2 measurement. Charts and labels are updated as the blocks arrive. Everything
        /// runs on the calling thread, with Application.DoEvents between reads. A flag of 1 at the
        /// end passes silently; any other value shows an echo error and resets the flag to 1.
        /// </summary>
        internal void getPermanentEcho(int language_i, Chart chartW1_i, Chart chartW2_i, Int32 s32Addr_i, Int32 s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i, Label ToleranceLabel_i, Label TemperatureLabel, Boolean updateTemperature)
        {
            byte[] measurement = new byte[256];
            byte[] w1charByteBuffer = new byte[256];
            byte[] w2charByteBuffer = new byte[256];
            int s32RestBaudrate = actualCOMport_g.BaudRate;
            int bytesToReadW1MeasurementValues;
            int bytesToReadW2MeasurementValues;
            int mainPosition;
            int mainPosition2;
            int[] readyBytes = new int[2];
            // The counter is refilled after every successful cycle, so it limits consecutive
            // failures, not the total number of failures.
            int s32Counter = s32_numberOfRepetitionsEchoRequests_g;
            int s32RestTimeout;
            s32RestTimeout = actualCOMport_g.ReadTimeout;
            // Raises the read timeout to at least 2000 ms for the whole stream, unless it is
            // infinite; the old value is restored after the loop.
            if ((actualCOMport_g.ReadTimeout < 2000) && (actualCOMport_g.ReadTimeout != -1))
            {
                actualCOMport_g.ReadTimeout = 2000;
            }
            // Compares the low four bits, so 1 and 0x11 both take this branch. Here both passes
            // bind to Series[0]; in the other branch the second pass goes to Series[1].
            if ((s32packets_i & 15) == 1)
            {
                // The flag is a field, so it can change outside this loop. Failures below set it
                // to 2, 3 or 5.
                while (s32BreakupWhileFlag_g == 0)
                {
                    if (sendOrderToUSIS(26, s32Addr_i) == 0)
                    {
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            try
                            {
                                // The two bytes are the echo lengths for W1 and W2. A null or
                                // short reply throws on indexing and is handled in the catch like
                                // a timeout.
                                readyBytes = readBytesFromComPort(2);

                                // The length bytes are read at the original baud rate; the port
                                // switches only after them, and the 0xFF is then written at
                                // 921600.
                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.BaseStream.WriteByte(0xFF);

                                // Echo bytes and measurement bytes add up to 276 for each channel.
                                // With readyBytes[0] = 200: 76 measurement bytes, mainPosition 52,
                                // distance at measurement[56], Series[10] level at
                                // measurement[52], temperature bytes at measurement[59] and [60].
                                bytesToReadW1MeasurementValues = 276 - readyBytes[0];
                                mainPosition = 252 - readyBytes[0];
                                // With readyBytes[1] = 240: 36 measurement bytes, mainPosition2
                                // 12, W2 distance at measurement[17]. W2 uses offset 5 where W1
                                // uses 4.
                                bytesToReadW2MeasurementValues = 276 - readyBytes[1];
                                mainPosition2 = 252 - readyBytes[1];
                                // Resizes each echo buffer to the announced length, so DataBindY
                                // plots exactly as many points as bytes were received.
                                if (w1charByteBuffer.Length != (readyBytes[0]))
                                {
                                    Array.Resize(ref w1charByteBuffer, readyBytes[0]);
                                }
                                if (w2charByteBuffer.Length != (readyBytes[1]))
                                {
                                    Array.Resize(ref w2charByteBuffer, readyBytes[1]);
                                }
                                int s32length = 0;
                                // Read can return fewer bytes than requested, so the loop adds up
                                // partial reads until the block is complete. A read that gets no
                                // data within ReadTimeout throws, which ends the cycle in the
                                // catch.
                                while (s32length < readyBytes[0])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w1charByteBuffer, (int)s32length, (int)(readyBytes[0] - s32length));
                                }

                                // DataBindY plots each byte as one Y value, with its index as X.
                                chartW1_i.Series[0].Points.DataBindY(w1charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW1MeasurementValues)
                                {
                                    Application.DoEvents();
                                    // measurement is shared by both channels, so each W2 block
                                    // overwrites the W1 values read before it.
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW1MeasurementValues - s32length));
                                }
                                W1distanceLabel_i.Text = Convert.ToString(measurement[4 + mainPosition]);
                                // The temperature comes only from the first W1 block of each
                                // cycle.
                                updateTemperatureLabel(ref TemperatureLabel, updateTemperature, measurement, mainPosition);
                                // Both points of Series[10] get the same Y value, so that series
                                // draws a level at the measured value.
                                chartW1_i.Series[10].Points[0].YValues[0] = measurement[mainPosition];
                                chartW1_i.Series[10].Points[1].YValues[0] = measurement[mainPosition];

                                s32length = 0;
                                while (s32length < readyBytes[1])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w2charByteBuffer, (int)s32length, (int)(readyBytes[1] - s32length));
                                }
                                chartW2_i.Series[0].Points.DataBindY(w2charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW2MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW2MeasurementValues - s32length));
                                }
                                W2distanceLabel_i.Text = Convert.ToString(measurement[5 + mainPosition2]);
                                chartW2_i.Series[10].Points[0].YValues[0] = measurement[mainPosition2];
                                chartW2_i.Series[10].Points[1].YValues[0] = measurement[mainPosition2];

                                s32length = 0;
                                // The second pass repeats the four reads but updates only the echo
                                // series and the distance labels; Series[10] and the temperature
                                // are not touched again.
                                while (s32length < readyBytes[0])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w1charByteBuffer, (int)s32length, (int)(readyBytes[0] - s32length));
                                }
                                chartW1_i.Series[0].Points.DataBindY(w1charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW1MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW1MeasurementValues - s32length));
                                }
                                W1distanceLabel_i.Text = Convert.ToString(measurement[4 + mainPosition]);

                                s32length = 0;
                                while (s32length < readyBytes[1])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w2charByteBuffer, (int)s32length, (int)(readyBytes[1] - s32length));
                                }
                                chartW2_i.Series[0].Points.DataBindY(w2charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW2MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW2MeasurementValues - s32length));
                                }
                                W2distanceLabel_i.Text = Convert.ToString(measurement[5 + mainPosition2]);

                                // A complete cycle refills the failure counter and restores the
                                // caller's baud rate before the next order.
                                s32Counter = s32_numberOfRepetitionsEchoRequests_g;
                                actualCOMport_g.BaudRate = s32RestBaudrate;
                            }
                            catch // timeout
                            {
                                try
                                {
                                    // The restore has its own try, because the port may already be
                                    // closed or unusable at this point.
                                    actualCOMport_g.BaudRate = s32RestBaudrate;
                                }
                                catch
                                {
                                }
                                // Shows the remaining attempts. It then pauses about 0.5 s in 100
                                // ms steps, with DoEvents between them so the window keeps
                                // handling input. The flag becomes 2 once the counter reaches 0 or
                                // the port is gone: with a counter of 3, three failures in a row
                                // stop the stream.
                                s32Counter -= 1;
                                ToleranceLabel_i.Text = s32Counter.ToString();
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                if ((s32Counter == 0) || ((actualCOMport_g == null) || (actualCOMport_g.IsOpen == false)))
                                {
                                    s32BreakupWhileFlag_g = 2;
                                }
                            }
                        }
                        else
                        {
                            // A failure to send the packets byte ends the stream at once with flag
                            // 3, without any retry.
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else
                    {
                        // When the order itself is not accepted, the same countdown and pause
                        // apply as after a timeout, but the stop value is 5.
                        try
                        {
                            actualCOMport_g.BaudRate = s32RestBaudrate;
                        }
                        catch
                        {
                        }
                        s32Counter -= 1;
                        ToleranceLabel_i.Text = s32Counter.ToString();
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        if ((s32Counter == 0) || ((actualCOMport_g == null) || (actualCOMport_g.IsOpen == false)))
                        {
                            s32BreakupWhileFlag_g = 5;
                        } 
                    }
                }
                // Restores the read timeout saved before the loop.
                actualCOMport_g.ReadTimeout = s32RestTimeout;
                // 1 is the only exit value treated as a normal stop.
                if (s32BreakupWhileFlag_g != 1)
                {
                    Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
                    s32BreakupWhileFlag_g = 1;
                }
            }
            else
            {
                // Same cycle as the branch above, except that the second pass binds the echoes to
                // Series[1].
                while (s32BreakupWhileFlag_g == 0)
                {
                    if (sendOrderToUSIS(26, s32Addr_i) == 0)
                    {
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            try
                            {
                                readyBytes = readBytesFromComPort(2);

                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.BaseStream.WriteByte(0xFF);

                                bytesToReadW1MeasurementValues = 276 - readyBytes[0];
                                mainPosition = 252 - readyBytes[0];
                                bytesToReadW2MeasurementValues = 276 - readyBytes[1];
                                mainPosition2 = 252 - readyBytes[1];
                                if (w1charByteBuffer.Length != (readyBytes[0]))
                                {
                                    Array.Resize(ref w1charByteBuffer, readyBytes[0]);
                                }
                                if (w2charByteBuffer.Length != (readyBytes[1]))
                                {
                                    Array.Resize(ref w2charByteBuffer, readyBytes[1]);
                                }
                                int s32length = 0;
                                while (s32length < readyBytes[0])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w1charByteBuffer, (int)s32length, (int)(readyBytes[0] - s32length));
                                }
                                chartW1_i.Series[0].Points.DataBindY(w1charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW1MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW1MeasurementValues - s32length));
                                }
                                W1distanceLabel_i.Text = Convert.ToString(measurement[4 + mainPosition]);
                                updateTemperatureLabel(ref TemperatureLabel, updateTemperature, measurement, mainPosition);
                                chartW1_i.Series[10].Points[0].YValues[0] = measurement[mainPosition];
                                chartW1_i.Series[10].Points[1].YValues[0] = measurement[mainPosition];

                                s32length = 0;
                                while (s32length < readyBytes[1])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w2charByteBuffer, (int)s32length, (int)(readyBytes[1] - s32length));
                                }
                                chartW2_i.Series[0].Points.DataBindY(w2charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW2MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW2MeasurementValues - s32length));
                                }
                                W2distanceLabel_i.Text = Convert.ToString(measurement[5 + mainPosition2]);
                                chartW2_i.Series[10].Points[0].YValues[0] = measurement[mainPosition2];
                                chartW2_i.Series[10].Points[1].YValues[0] = measurement[mainPosition2];

                                s32length = 0;
                                while (s32length < readyBytes[0])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w1charByteBuffer, (int)s32length, (int)(readyBytes[0] - s32length));
                                }
                                // The second W1 echo goes to Series[1], so the two passes of one
                                // cycle appear as separate series.
                                chartW1_i.Series[1].Points.DataBindY(w1charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW1MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW1MeasurementValues - s32length));
                                }
                                W1distanceLabel_i.Text = Convert.ToString(measurement[4 + mainPosition]);

                                s32length = 0;
                                while (s32length < readyBytes[1])
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(w2charByteBuffer, (int)s32length, (int)(readyBytes[1] - s32length));
                                }
                                // Likewise, the second W2 echo goes to Series[1] of the W2 chart.
                                chartW2_i.Series[1].Points.DataBindY(w2charByteBuffer);

                                s32length = 0;
                                while (s32length < bytesToReadW2MeasurementValues)
                                {
                                    Application.DoEvents();
                                    s32length += actualCOMport_g.Read(measurement, (int)s32length, (int)(bytesToReadW2MeasurementValues - s32length));
                                }
                                W2distanceLabel_i.Text = Convert.ToString(measurement[5 + mainPosition2]);

                                s32Counter = s32_numberOfRepetitionsEchoRequests_g;
                                actualCOMport_g.BaudRate = s32RestBaudrate;
                            }
                            catch // timeout
                            {
                                try
                                {
                                    actualCOMport_g.BaudRate = s32RestBaudrate;
                                }
                                catch
                                {
                                }
                                s32Counter -= 1;
                                ToleranceLabel_i.Text = s32Counter.ToString();
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                Thread.Sleep(100);
                                Application.DoEvents();
                                if ((s32Counter == 0) || ((actualCOMport_g == null) || (actualCOMport_g.IsOpen == false)))
                                {
                                    s32BreakupWhileFlag_g = 2;
                                }
                            }
                        }
                        else
                        {
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else
                    {
                        try
                        {
                            actualCOMport_g.BaudRate = s32RestBaudrate;
                        }
                        catch
                        {
                        }
                        s32Counter -= 1;
                        ToleranceLabel_i.Text = s32Counter.ToString();
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        if ((s32Counter == 0) || ((actualCOMport_g == null) || (actualCOMport_g.IsOpen == false)))
                        {
                            s32BreakupWhileFlag_g = 5;
                        }
                    }
                }
                actualCOMport_g.ReadTimeout = s32RestTimeout;
                if (s32BreakupWhileFlag_g != 1)
                {
                    Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
                    s32BreakupWhileFlag_g = 1;
                }
            }
        }

        /// <summary>
        /// Reads the bytes at offsets 7 and 8 after numberOfUnusedEchoBytes (with 52, bytes 59 and
        /// 60) and passes them to getTemperatureFromTimerHexValue. The conversion runs even when
        /// updateTemperature is false, but the label is written only when it is true.
        /// </summary>
        private void updateTemperatureLabel(ref Label TemperatureLabel, Boolean updateTemperature, byte[] charByteBufferUnusedEchoBytesAndMeasurementValues, int numberOfUnusedEchoBytes)
        {
            int[] timerHexValue = new int[] { charByteBufferUnusedEchoBytesAndMeasurementValues[7 + numberOfUnusedEchoBytes], charByteBufferUnusedEchoBytesAndMeasurementValues[8 + numberOfUnusedEchoBytes] };
            string celsius = getTemperatureFromTimerHexValue(timerHexValue);

            if (updateTemperature)
            {
                string fahrenheit = myParentForm_g.ConvertCelsiusToFahrenheit(celsius);
                // A non-empty Fahrenheit text gets a leading space; an empty one leaves the label
                // as "NTC: <celsius> °C".
                if (fahrenheit != "")
                {
                    fahrenheit = " " + fahrenheit;
                }
                TemperatureLabel.Text = "NTC: " + celsius + " °C" + fahrenheit;
            }
        }

        /// <summary>
        /// Retries getSingleEcho2 while it returns -1, up to the repeat count. If the final result
        /// is not 0 and isErrorMsgShown_i is true, an echo error is shown, and parentForm_i must
        /// then be a mainForm or the cast throws. With a count of 0 or less there is no attempt,
        /// and -1 is returned.
        /// </summary>
        internal int getSingleEcho(Form parentForm_i, Chart chartW1_i, Chart chartW2_i, Int32 s32Addr_i, Int32 s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i, Boolean isErrorMsgShown_i)
        {
            int s32Result = -1;
            int s32Counter = s32_numberOfRepetitionsUSBRequests_g;

            while ((s32Result == -1) && (s32Counter > 0))
            {
                s32Result = getSingleEcho2(chartW1_i, chartW2_i, s32Addr_i, s32packets_i, W1distanceLabel_i, W2distanceLabel_i);
                s32Counter -= 1;
            }
            if (s32Result != 0)
            {
                if (isErrorMsgShown_i == true)
                {
                    Error.ShowError(((mainForm)parentForm_i).s32language_g, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
                }
            }
            return s32Result;
        }
    }
}

/*
 * Finds the serial port the device is attached to, runs the byte-level request and acknowledge
 * protocol over it, and performs the challenge/hash login. searchValneTro first tries the port
 * whose WMI name contains "CP210x", then every listed port, opening each one and pinging address
 * 223 until one answers. The answering port stays in actualCOMport_g, which every later read and
 * write uses. PingDevice2 also chooses which sender SendOrderFunctionPTR points to, so status,
 * error-code and login requests use whichever protocol variant last answered. Public wrappers
 * retry their inner "2" method until it succeeds, and ports that fail are closed on background
 * threads serialized by closeSerialLockObject_g.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Diagnostics;

namespace ValneTro
{
    public partial class Communication : IDisposable
    {
        /// <summary>
        /// Maximum number of calls each retry wrapper here makes to its inner method (GetStatus,
        /// PingDevice, GetErrorCode, logIn, logInWithoutMessages). At 0 or below, the inner method
        /// is never called and the wrapper returns its starting failure value (null or -1).
        /// </summary>
        public int s32_numberOfRepetitionsUSBRequests_g = 10;
        public int s32_numberOfRepetitionsEchoRequests_g = 10;
        public int s32BreakupWhileFlag_g = 1;

        /// <summary>
        /// Starts with an unopened SerialPort so actualCOMport_g is non-null before any search. The
        /// sender defaults to the acknowledged variant until PingDevice2 picks one.
        /// </summary>
        public Communication(mainForm ParentForm_i)
        {
            actualCOMport_g = new SerialPort();
            myStopwatch_g = new Stopwatch();
            mySecurity_g = new Security();
            myParentForm_g = ParentForm_i;
            SendOrderFunctionPTR = this.sendOrderToUSIS;
        }
        /// <summary>
        /// The inner call sits in the for-increment clause, so the first pass only tests the
        /// condition. With the limit at 10, GetStatus2 runs at most 10 times and the loop stops at
        /// the first non-null result.
        /// </summary>
        public int[] GetStatus(int addr_i)
        {
            int[] pings = null;
            for (int amountTrys = 0; amountTrys < s32_numberOfRepetitionsUSBRequests_g && pings == null;
            amountTrys++, pings = GetStatus2(addr_i))
            {

            }
            return pings;
        }
        /// <summary>
        /// Sends request code 6 through the currently selected sender. Only on a 0 send result does
        /// it read two byte/complement pairs, so it returns null on a send failure or a bad pair.
        /// </summary>
        int[] GetStatus2(int addr_i)
        {
            int[] pings = null;
            if (SendOrderFunctionPTR(6, addr_i) == 0)
            {
                pings = readBytesFromComPort(2);
            }
            return pings;
        }
        /// <summary>
        /// Same retry shape as GetStatus, but every attempt goes through PingDevice2 and may
        /// therefore switch the protocol variant.
        /// </summary>
        public int[] PingDevice(int addr_i)
        {
            int[] pings = null;
            for (int amountTrys = 0; amountTrys < s32_numberOfRepetitionsUSBRequests_g && pings == null;
            amountTrys++, pings = PingDevice2(addr_i))
            {

            }
            return pings;
        }
        /// <summary>
        /// Calls both senders directly instead of the pointer: first the one that waits for an
        /// acknowledgement, then the one that does not. Whichever send returns 0 becomes
        /// SendOrderFunctionPTR and sets bNewUSB_protocoll, even if the following reply read
        /// returns null.
        /// </summary>
        int[] PingDevice2(int addr_i)
        {
            int[] pings = null;
            if (sendOrderToUSIS(6, addr_i) == 0)
            {
                pings = readBytesFromComPort(2);
                //new USB protocoll works
                SendOrderFunctionPTR = this.sendOrderToUSIS;
                bNewUSB_protocoll = true;
            }
            else if (sendOrderWithoutACK_toUSIS(6, addr_i) == 0)
            {
                pings = readBytesFromComPort(2);
                //old USB protocoll works
                SendOrderFunctionPTR = this.sendOrderWithoutACK_toUSIS;
                bNewUSB_protocoll = false;
            }
            return pings;
        }

        /// <summary>
        /// Retry wrapper for request code 7, with the same call count as GetStatus.
        /// </summary>
        public int[] GetErrorCode(int addr_i)
        {
            int[] pings = null;
            for (int amountTrys = 0; amountTrys < s32_numberOfRepetitionsUSBRequests_g && pings == null;
            amountTrys++, pings = GetErrorCode2(addr_i))
            {

            }
            return pings;
        }
        /// <summary>
        /// Same as GetStatus2 but with request code 7; the two reply values come back as ints
        /// 0–255, or null.
        /// </summary>
        int[] GetErrorCode2(int addr_i)
        {
            int[] pings = null;
            if (SendOrderFunctionPTR(7, addr_i) == 0)
            {
                pings = readBytesFromComPort(2);
            }
            return pings;
        }
        /// <summary>
        /// Searches for the AMSeL box and connects to it 
        /// </summary>
        /// <returns></returns>
        public int searchValneTro()
        {
            // Result codes produced here: 0 means connected and 1 means the port list could not be
            // read. 12 means the user aborted via the startup form. Any other failure keeps the
            // last code left by the port attempts; acquirePort sets 3 just before each Open.
            startupPicture myStartUPform = null;
            int s32USBsearchErrorCode = -1;//0 == successfully connected error to make cppcheck happy--> set to != 0
            string[] allPorts_a = null;
            string USIport_a = "";
            SerialPort[] allPorts1_o = null;
            try
            {
                // If GetPortNames throws, allPorts_a stays null, which later selects result 1 and
                // skips every connection attempt.
                allPorts_a = SerialPort.GetPortNames();
                allPorts1_o = new SerialPort[allPorts_a.Length];
            }
            catch
            {
            }
            try
            {
                // search all available connections to the PC with the form 'COM*'
                // * is a natural number 
                ManagementObjectSearcher myPortsSearcher = new ManagementObjectSearcher(
                   "Select * from Win32_SerialPort");
                // WMI port names carry the COM name in parentheses. For "x CP210x y (COM5)",
                // removing up to "COM" gives "COM5)" and removing from ")" gives "COM5". Only the
                // first matching port is kept. A matching name without "COM" or ")" throws, and
                // the catch leaves USIport_a empty.
                foreach (ManagementObject port in myPortsSearcher.Get())
                {
                    string serialPortName = (string)port.GetPropertyValue("Name");
                    if (serialPortName.IndexOf("CP210x") != -1)
                    {
                        serialPortName = serialPortName.Remove(0, serialPortName.IndexOf("COM"));
                        serialPortName = serialPortName.Remove(serialPortName.IndexOf(")"), serialPortName.Length - serialPortName.IndexOf(")"));
                        USIport_a = serialPortName;
                        break;
                    }
                }
            }
            catch
            {
            }
            if (allPorts_a != null)
            {
                if (USIport_a != "")
                {
                    // Fast path: only the CP210x port is tried, first with a 200 ms read timeout
                    // and then, if the ping failed, with 2000 ms.
                    for (int indexPort = 0; indexPort < allPorts_a.Length && s32USBsearchErrorCode != 0; indexPort++)
                    {
                        if (USIport_a == allPorts_a[indexPort])
                        {
                            // Pre-set to the "no device" code so a port that is skipped or fails
                            // does not leave the -1 start value.
                            s32USBsearchErrorCode = 2;
                            acquirePort(ref s32USBsearchErrorCode, ref allPorts_a, ref allPorts1_o, indexPort, 200);
                            if (s32USBsearchErrorCode != 0)
                            {
                                acquirePort(ref s32USBsearchErrorCode, ref allPorts_a, ref allPorts1_o, indexPort, 2000);
                            }
                        }
                    }
                }
            }
            // Fallback: runs when the fast path found nothing or no CP210x port was listed.
            if (s32USBsearchErrorCode != 0)
            {
                if (allPorts_a == null)
                {
                    s32USBsearchErrorCode = 1;//Kann die Av-Box nicht finden
                }
                else
                {
                    s32USBsearchErrorCode = 2; //Kann keine Av-Box finden
                    // First sweep over every listed port with the short 200 ms timeout; it stops
                    // at the first port that answers.
                    for (int indexPort = 0; indexPort < allPorts_a.Length && s32USBsearchErrorCode != 0;
                    indexPort++)
                    {
                        acquirePort(ref s32USBsearchErrorCode, ref allPorts_a, ref allPorts1_o, indexPort, 200);
                    }
                    if (s32USBsearchErrorCode != 0)
                    {
                        if (myStartUPform == null)
                        {
                            // The startup form is created only for the slow sweep; its abortBool
                            // lets the user stop the loop between ports and between pings.
                            myStartUPform = new startupPicture(myParentForm_g.Location);
                        }
                        // Slow sweep: builds each port like acquirePort, but leaves Handshake and
                        // the buffers untouched. It uses a 2000 ms timeout and up to five pings
                        // per port.
                        for (int indexPort = 0;
                        indexPort < allPorts_a.Length 
                        && s32USBsearchErrorCode != 0 
                        && !myStartUPform.abortBool;
                        indexPort++)
                        {
                            allPorts1_o[indexPort] = new SerialPort();
                            allPorts1_o[indexPort].Encoding = Encoding.GetEncoding(1252);
                            allPorts1_o[indexPort].BaudRate = 115200;
                            allPorts1_o[indexPort].DataBits = 8;
                            allPorts1_o[indexPort].Parity = Parity.None;
                            allPorts1_o[indexPort].StopBits = StopBits.One;
                            allPorts1_o[indexPort].PortName = allPorts_a[indexPort];
                            try
                            {
                                if (!allPorts1_o[indexPort].IsOpen)
                                {
                                    s32USBsearchErrorCode = 3;
                                    allPorts1_o[indexPort].Open();
                                }
                                allPorts1_o[indexPort].ReadTimeout = 2000;
                                // The port must be stored in actualCOMport_g before pinging,
                                // because PingDevice2 and the read helpers use only that field.
                                actualCOMport_g = allPorts1_o[indexPort];
                                for (int USBsearchTimes = 0;
                                USBsearchTimes < 5
                                && s32USBsearchErrorCode != 0 
                                && (!myStartUPform.abortBool);
                                USBsearchTimes++)
                                {
                                    if (PingDevice2(223) != null)
                                    {
                                        s32USBsearchErrorCode = 0;
                                    }
                                }
                                if (s32USBsearchErrorCode != 0)
                                {
                                    // Failed ports are closed on a separate thread, so the sweep
                                    // moves on to the next port without waiting for Close.
                                    Thread myCloseSerialThread = new Thread(this.CloseSerial);
                                    myCloseSerialThread.Start(allPorts1_o[indexPort]);
                                }
                            }
                            catch
                            {
                                Thread myCloseSerialThread = new Thread(this.CloseSerial);
                                myCloseSerialThread.Start(allPorts1_o[indexPort]);
                            }
                        }
                    }
                }
            }
            if (myStartUPform != null)
            {
                // The abort flag overrides whatever code the sweep left, including 0 if the user
                // aborted after a port answered.
                if (myStartUPform.abortBool)
                {
                    s32USBsearchErrorCode = 12;//USC19-Suchvorgang
                }
                myStartUPform.myClose();
            }
            return s32USBsearchErrorCode;
        }
        /// <summary>
        /// Creates a fresh port for index i at 115200 baud, 8N1, code page 1252, with no handshake,
        /// and pings address 223 through it. On success, s32returnValue becomes 0 and the port
        /// stays open as actualCOMport_g. Otherwise the port is closed in the background and the
        /// value left is 3, because it is set just before Open.
        /// </summary>
        void acquirePort(ref int s32returnValue, ref string[] arrayOfPorts_a,
            ref SerialPort[] myPorts_a, int i, int timeout)
        {
            myPorts_a[i] = new SerialPort();
            myPorts_a[i].Encoding = Encoding.GetEncoding(1252);
            myPorts_a[i].BaudRate = 115200;
            myPorts_a[i].DataBits = 8;
            myPorts_a[i].Parity = Parity.None;
            myPorts_a[i].StopBits = StopBits.One;
            myPorts_a[i].PortName = arrayOfPorts_a[i];
            myPorts_a[i].Handshake = System.IO.Ports.Handshake.None;
            
            try
            {
                if (!myPorts_a[i].IsOpen)
                {
                    s32returnValue = 3;
                    myPorts_a[i].Open();
                }

                // The caller's timeout (200 or 2000 ms) limits every ReadByte of the ping reply,
                // so it decides how long a silent port delays the search.
                myPorts_a[i].ReadTimeout = timeout;
                actualCOMport_g = myPorts_a[i];
                // Clears stale bytes in both directions so leftovers from earlier traffic cannot
                // be taken as the ping's acknowledgement or reply.
                actualCOMport_g.DiscardInBuffer();
                actualCOMport_g.DiscardOutBuffer();
                if (PingDevice2(223) != null)
                {
                    s32returnValue = 0;
                }
                else
                {
                    Thread myCloseSerialThread = new Thread(this.CloseSerial);
                    myCloseSerialThread.Start(myPorts_a[i]);
                }
            }
            catch
            {
                Thread myCloseSerialThread = new Thread(this.CloseSerial);
                myCloseSerialThread.Start(myPorts_a[i]);
            }
        }
        /// <summary>
        /// Retries logIn2 until it returns 0; a wrong-password result (8) is also retried, up to
        /// the repetition limit. The final code is then mapped to a message: 8 wrong password, -1
        /// unreadable password data, 9 and 10 missing passwords for levels 1 and 2. Success resets
        /// the wait counter to 5.
        /// </summary>
        public int logIn(int language_i,
            int s32levelToLogIn_i,
            string password_i,
            ToolStripStatusLabel ImageStatusStripLabel_i,
            RadioButton OfflineRadioButton_i)
        {
            int s32ReturnValue = -1;
            for (int s32amountOfTrys = 0; s32amountOfTrys < s32_numberOfRepetitionsUSBRequests_g && s32ReturnValue != 0;
                s32amountOfTrys++, s32ReturnValue = logIn2(language_i, s32levelToLogIn_i, password_i, ImageStatusStripLabel_i, OfflineRadioButton_i))
            {

            }
            if (s32ReturnValue == 8)
            {
                // Counts down consecutive wrong-password results. Starting at 5, results 1 to 4
                // show the wrong-password error (5→4…1→0 on the fifth), and the fifth shows the
                // modal wait form and resets the counter to 5.
                if (s32Wait60Seconds != 0)
                {
                    s32Wait60Seconds--;
                }
                if (s32Wait60Seconds == 0)
                {
                    GarririxWait60SecondsForm myWait60SecondsForm = new GarririxWait60SecondsForm(language_i, myParentForm_g, true);
                    myWait60SecondsForm.StartPosition = FormStartPosition.Manual;
                    // Puts the wait form's corner 100 px up and left of the parent's centre. If
                    // that point is negative or beyond the parent's width or height, it falls back
                    // to centring on the screen.
                    Point myPoint = new Point(myParentForm_g.Location.X + myParentForm_g.Size.Width / 2 - 100, myParentForm_g.Location.Y + myParentForm_g.Size.Height / 2 - 100);
                    if (myPoint.X < 0 || myPoint.Y < 0 || myPoint.X > myParentForm_g.Width || myPoint.Y > myParentForm_g.Height)
                    {
                        myWait60SecondsForm.StartPosition = FormStartPosition.CenterScreen;
                    }
                    else
                    {
                        myWait60SecondsForm.Location = myPoint;
                    }
                    myWait60SecondsForm.ShowDialog();
                    s32Wait60Seconds = 5;
                }
                else
                {
                    Error.ShowError(language_i, -1, Error.WRONG_PASSWORD_C, myParentForm_g, "Error");
                }
            }
            else if (s32ReturnValue == -1)
            {
                Error.ShowError(language_i, -1, Error.COULD_NOT_READ_PASSWORD_C, myParentForm_g, "Error");
            }
            else if (s32ReturnValue == 9)
            {
                Error.ShowError(language_i, -1, Error.NO_SUCCESS_LEVEL1_NO_PASSWORD_LOG_ON_TO_LEVEL1_C, myParentForm_g, "Error");
            }
            else if (s32ReturnValue == 10)
            {
                Error.ShowError(language_i, -1, Error.NO_SUCCESS_LEVEL2_NO_PASSWORD_LOG_ON_TO_LEVEL2_C, myParentForm_g, "Error");
            }
            else if (s32ReturnValue == 0)
            {
                s32Wait60Seconds = 5;
            }
            return s32ReturnValue;
        }
        /// <summary>
        /// Sends request 19 and reads 64 pair-encoded bytes as the sensor challenge, then sends
        /// request 21 and reads 64 more as the sensor hash. Request 21 is sent even if the
        /// challenge read returned null. The Security object decides the result only when both
        /// arrays arrived; any earlier failure returns -1.
        /// </summary>
        int logIn2(int language_i,
            int s32levelToLogIn_i,
            string password_i,
            ToolStripStatusLabel ImageStatusStripLabel_i,
            RadioButton OfflineRadioButton_i)
        {
            int s32returnvalue = -1;
            byte[] ChallengeSensor_b = null;
            byte[] HashCodeSensor_b = null;

            if (SendOrderFunctionPTR(19, 223) == 0)
            {
                ChallengeSensor_b = ByteReadBytesFromComPort(64);
                if (SendOrderFunctionPTR(21, 223) == 0)
                {
                    HashCodeSensor_b = ByteReadBytesFromComPort(64);
                    if (ChallengeSensor_b != null && HashCodeSensor_b != null)
                    {
                        mySecurity_g.setHashCodesSensor(ChallengeSensor_b, HashCodeSensor_b);
                        s32returnvalue = mySecurity_g.changeSecurityLevel(language_i, s32levelToLogIn_i, password_i, ImageStatusStripLabel_i, myParentForm_g);
                    }
                }
            }
            return s32returnvalue;
        }
        /// <summary>
        /// Same retry loop as logIn, but it shows no dialogs and leaves the wrong-password counter
        /// untouched.
        /// </summary>
        public int logInWithoutMessages(int language_i,
            int s32levelToLogIn_i,
            string password_i,
            ToolStripStatusLabel ImageStatusStripLabel_i)
        {
            int s32ReturnValue = -1;
            for (int s32amountOfTrys = 0; s32amountOfTrys < s32_numberOfRepetitionsUSBRequests_g && s32ReturnValue != 0;
                s32amountOfTrys++, s32ReturnValue = logIn2WithoutMessages(language_i, s32levelToLogIn_i, password_i, ImageStatusStripLabel_i))
            {

            }
            return s32ReturnValue;
        }
        /// <summary>
        /// Same exchange as logIn2, ending in the message-free security-level change.
        /// </summary>
        int logIn2WithoutMessages(int language_i,
            int s32levelToLogIn_i,
            string password_i,
            ToolStripStatusLabel ImageStatusStripLabel_i)
        {
            int s32returnvalue = -1;
            byte[] ChallengeSensor_b = null;
            byte[] HashCodeSensor_b = null;

            if (SendOrderFunctionPTR(19, 223) == 0)
            {
                ChallengeSensor_b = ByteReadBytesFromComPort(64);
                if (SendOrderFunctionPTR(21, 223) == 0)
                {
                    HashCodeSensor_b = ByteReadBytesFromComPort(64);
                    if (ChallengeSensor_b != null && HashCodeSensor_b != null)
                    {
                        mySecurity_g.setHashCodesSensor(ChallengeSensor_b, HashCodeSensor_b);
                        s32returnvalue = mySecurity_g.changeSecurityLevelWithoutMessages(language_i, s32levelToLogIn_i, password_i, ImageStatusStripLabel_i, myParentForm_g);
                    }
                }
            }
            return s32returnvalue;
        }
        /// <summary>
        /// Only lowers the local security level to zero; nothing is sent over the port.
        /// </summary>
        internal void logOff()
        {
            mySecurity_g.changeSecurityLevelToZero();
        }
        /// <summary>
        /// Takes an object so it can be the entry point of Thread.Start(object). The lock keeps
        /// concurrent closes from overlapping, and an exception from Close is swallowed, so a
        /// failed close ends the thread quietly.
        /// </summary>
        void CloseSerial(Object portToClose_i)
        {
            lock (closeSerialLockObject_g)
            {
                if (portToClose_i == null)
                {
                    return;
                }
                try
                {
                    SerialPort ttyCloseTest_a = portToClose_i as SerialPort;
                    if (ttyCloseTest_a != null)
                    {
                        ttyCloseTest_a.Close();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Requests a single echo, skips the first echo of W1 and shows the first echo of W2
        /// </summary>
        internal int getSingleEchoWithoutPaket1(Form parentForm_i,
            Chart chartW1_i,
            Chart chartW2_i,
            int s32Addr_i,
            int s32packets_i,
            Label W1distanceLabel_i,
            Label W2distanceLabel_i)
        {
            return getSingleEchoWithoutPaket(parentForm_i, chartW1_i, chartW2_i, s32Addr_i, s32packets_i,
                W1distanceLabel_i, W2distanceLabel_i, true);
        }
        /// <summary>
        /// Requests a single echo and skips the first echoes of W1 and W2
        /// </summary>
        internal int getSingleEchoWithoutBoth(Form parentForm_i,
            Chart chartW1_i,
            Chart chartW2_i,
            int s32Addr_i,
            int s32packets_i,
            Label W1distanceLabel_i,
            Label W2distanceLabel_i)
        {
            return getSingleEchoWithoutPaket(parentForm_i, chartW1_i, chartW2_i, s32Addr_i, s32packets_i,
                W1distanceLabel_i, W2distanceLabel_i, false);
        }
        /// <summary>
        /// Runs one echo exchange: request 26 with acknowledgement, then the packets value and its
        /// complement, then two echo lengths. The baud rate switches to 921600 for the bulk
        /// transfer, and each sensor then sends two packets of 276 bytes each. The read timeout and
        /// baud rate are restored afterwards, and any failure shows ECHO_ERROR_C and returns -1.
        /// </summary>
        int getSingleEchoWithoutPaket(Form parentForm_i,
            Chart chartW1_i,
            Chart chartW2_i,
            int s32Addr_i,
            int s32packets_i,
            Label W1distanceLabel_i,
            Label W2distanceLabel_i,
            bool bShowFirstW2Echo_i)
        {
            byte[] startByte_a = new byte[] { 0xFF };
            byte[] restOfPacket_a = new byte[255];
            byte[] echoW1_a = new byte[255];
            byte[] echoW2_a = new byte[255];
            int s32OldBaudRate = actualCOMport_g.BaudRate;
            int[] echoLengths_ai = new int[2];
            int s32ReturnValue = -1;
            int s32OldReadTimeout = actualCOMport_g.ReadTimeout;
            // The chart series follows the low nibble of the packets value. For example, 0x21 has
            // low nibble 1 and selects series 0, while 0x02 selects series 1.
            int s32SeriesIndex = ((s32packets_i & 0x0F) != 1) ? 1 : 0;

            // Raises the read timeout to at least 2000 ms for the bulk transfer, but leaves -1
            // (SerialPort.InfiniteTimeout) unchanged.
            if (actualCOMport_g.ReadTimeout < 2000 && actualCOMport_g.ReadTimeout != -1)
            {
                actualCOMport_g.ReadTimeout = 2000;
            }
            // Always uses the acknowledged sender here, regardless of SendOrderFunctionPTR.
            if (sendOrderToUSIS(26, s32Addr_i) == 0 && sendByteAndCplToComPort(s32packets_i) == 0)
            {
                try
                {
                    // If the length read fails, echoLengths_ai becomes null and the next indexing
                    // throws into the catch below, which restores the baud rate.
                    echoLengths_ai = readBytesFromComPort(2);
                    actualCOMport_g.BaudRate = 921600;
                    actualCOMport_g.Write(startByte_a, 0, 1);
                    // Each sensor packet is the echo of the reported length followed by the rest,
                    // 276 bytes in total. The distance byte then sits at a fixed packet position.
                    // For a length of 200, the rest is 76 bytes and the offset is 52, so W1's
                    // distance is rest[66], i.e. packet byte 266 (W2 uses byte 267).
                    int s32RestLengthW1 = 276 - echoLengths_ai[0];
                    int s32DistanceOffsetW1 = 252 - echoLengths_ai[0];
                    int s32RestLengthW2 = 276 - echoLengths_ai[1];
                    int s32DistanceOffsetW2 = 252 - echoLengths_ai[1];
                    // The echo buffers are sized to exactly the reported length so DataBindY plots
                    // one point per echo sample.
                    if (echoW1_a.Length != echoLengths_ai[0])
                    {
                        Array.Resize(ref echoW1_a, echoLengths_ai[0]);
                    }
                    if (echoW2_a.Length != echoLengths_ai[1])
                    {
                        Array.Resize(ref echoW2_a, echoLengths_ai[1]);
                    }

                    // first echo of both sensors
                    readBlockFromComPort(echoW1_a, echoLengths_ai[0]);
                    readBlockFromComPort(restOfPacket_a, s32RestLengthW1);
                    readBlockFromComPort(echoW2_a, echoLengths_ai[1]);
                    if (bShowFirstW2Echo_i)
                    {
                        chartW2_i.Series[0].Points.DataBindY(echoW2_a);
                    }
                    readBlockFromComPort(restOfPacket_a, s32RestLengthW2);
                    if (bShowFirstW2Echo_i)
                    {
                        W2distanceLabel_i.Text = Convert.ToString(restOfPacket_a[15 + s32DistanceOffsetW2]);
                    }

                    // second echo of both sensors
                    readBlockFromComPort(echoW1_a, echoLengths_ai[0]);
                    chartW1_i.Series[s32SeriesIndex].Points.DataBindY(echoW1_a);
                    readBlockFromComPort(restOfPacket_a, s32RestLengthW1);
                    W1distanceLabel_i.Text = Convert.ToString(restOfPacket_a[14 + s32DistanceOffsetW1]);
                    readBlockFromComPort(echoW2_a, echoLengths_ai[1]);
                    chartW2_i.Series[s32SeriesIndex].Points.DataBindY(echoW2_a);
                    readBlockFromComPort(restOfPacket_a, s32RestLengthW2);
                    W2distanceLabel_i.Text = Convert.ToString(restOfPacket_a[15 + s32DistanceOffsetW2]);

                    // The baud rate is restored on both the success path and in the catch, so
                    // later requests run at 115200 again.
                    actualCOMport_g.BaudRate = s32OldBaudRate;
                    s32ReturnValue = 0;
                }
                catch
                {
                    try
                    {
                        actualCOMport_g.BaudRate = s32OldBaudRate;
                    }
                    catch
                    {
                    }
                }
            }
            // The timeout is restored on every path, including when the request itself failed.
            actualCOMport_g.ReadTimeout = s32OldReadTimeout;
            if (s32ReturnValue != 0)
            {
                Error.ShowError(((mainForm)parentForm_i).s32language_g, -1, Error.ECHO_ERROR_C, parentForm_i, "Error");
            }
            return s32ReturnValue;
        }
        /// <summary>
        /// Loops because SerialPort.Read may return fewer bytes than asked for. DoEvents keeps the
        /// window responsive between chunks. A read timeout throws out of this method to the
        /// caller's catch, and a count of 0 reads nothing.
        /// </summary>
        void readBlockFromComPort(byte[] buffer_a, int s32NumberOfBytesToRead_i)
        {
            int s32ReceivedBytes = 0;
            while (s32ReceivedBytes < s32NumberOfBytesToRead_i)
            {
                Application.DoEvents();
                s32ReceivedBytes += actualCOMport_g.Read(buffer_a, s32ReceivedBytes, s32NumberOfBytesToRead_i - s32ReceivedBytes);
            }
        }
        #region seriel//USB communication
        /// <summary>
        /// Each value arrives as a byte followed by its complement to 0xFF, e.g. 0x12 then 0xED.
        /// The pair 0xFB,0x84 is a reset signal and is checked first because it is not such a pair.
        /// A reset, a mismatched pair, or a timeout stops reading and returns null. Otherwise it
        /// returns the values as ints 0–255.
        /// </summary>
        int[] readBytesFromComPort(int s16NumberOfBytesToRead_i)
        {
            int[] intReceived_ai = new int[s16NumberOfBytesToRead_i];
            Byte receivedByte_a = 0;
            Byte receivedByteCpl_a = 0xff;
            int intReceivedArray_Pointer = 0;

            bool bReset = false;
            try
            {
                while (s16NumberOfBytesToRead_i > 0 && !bReset)
                {
                    receivedByte_a = (Byte)actualCOMport_g.ReadByte();
                    receivedByteCpl_a = (Byte)actualCOMport_g.ReadByte();

                    intReceived_ai[intReceivedArray_Pointer] = receivedByte_a;
                    intReceivedArray_Pointer++;
                    if ((receivedByte_a == 0xfb) && (receivedByteCpl_a == 0x84))
                    {
                        bReset = true; // Reset
                    }
                    else if (receivedByte_a != (0xff - receivedByteCpl_a))
                    {
                        bReset = true;
                    }

                    s16NumberOfBytesToRead_i--;
                }
                if (bReset == true)
                {
                    intReceived_ai = null;
                }
            }
            catch
            {
                intReceived_ai = null;
            }
            return intReceived_ai;
        }
        /// <summary>
        /// Byte-array twin of readBytesFromComPort with the same pair check, reset detection and
        /// null-on-failure rule; the login reads use it.
        /// </summary>
        byte[] ByteReadBytesFromComPort(int s16NumberOfBytesToRead_i)
        {
            byte[] intReceived_ai = new byte[s16NumberOfBytesToRead_i];
            Byte receivedByte_a = 0;
            Byte receivedByteCpl_a = 0xff;
            int intReceivedArray_Pointer = 0;

            bool bReset = false;
            try
            {
                while (s16NumberOfBytesToRead_i > 0 && !bReset)
                {
                    receivedByte_a = (Byte)actualCOMport_g.ReadByte();
                    receivedByteCpl_a = (Byte)actualCOMport_g.ReadByte();

                    intReceived_ai[intReceivedArray_Pointer] = receivedByte_a;
                    intReceivedArray_Pointer++;
                    if ((receivedByte_a == 0xfb) && (receivedByteCpl_a == 0x84))
                    {
                        bReset = true; // Reset
                    }
                    else if (receivedByte_a != (0xff - receivedByteCpl_a))
                    {
                        bReset = true;
                    }

                    s16NumberOfBytesToRead_i--;
                }
                if (bReset == true)
                {
                    intReceived_ai = null;
                }
            }
            catch
            {
                intReceived_ai = null;
            }
            return intReceived_ai;
        }
        /// <summary>
        /// Returns 5 when the security level or address check rejects the request, -1 on an
        /// exception or a missing acknowledgement to the wake-up byte, and 0 once all four bytes
        /// are sent. It does not wait for any reply.
        /// </summary>
        int sendOrderWithoutACK_toUSIS(int s32RequestToSend_i,
                int s32AddrToSend_i)
        {
            int sertialReturnValue = -1;
            Byte[] byteOrderToSend_a = new byte[4];

            try
            {
                // a send poll only works after a login has been done. 
                //as the sensor only connects with the PC after a login follows 
                //an abort if the user tries to send a poll without having logged in
                //ALSPE-144
                if (mySecurity_g.checkSecurityLevelForRequest(s32RequestToSend_i, s32AddrToSend_i) && checkAddr(s32AddrToSend_i))
                {
                    actualCOMport_g.DiscardInBuffer();
                    actualCOMport_g.DiscardOutBuffer();
                    // Request and address are each followed by 0x7F minus their value, not 0xFF
                    // minus it. For request 6 and address 223 the bytes are 6, 121, 223 and 160,
                    // since 127−223 = −96 wraps to 160 in the byte cast.
                    byteOrderToSend_a[0] = (Byte)s32RequestToSend_i;
                    byteOrderToSend_a[1] = (Byte)(0x7F - s32RequestToSend_i);
                    byteOrderToSend_a[2] = (Byte)s32AddrToSend_i;
                    byteOrderToSend_a[3] = (Byte)(0x7F - s32AddrToSend_i);
                    if (RequestCommunication() == 0)
                    {
                        {
                            sendByteAndWait(byteOrderToSend_a[0]);
                            sendByteAndWait(byteOrderToSend_a[1]);
                            sendByteAndWait(byteOrderToSend_a[2]);
                            sendByteAndWait(byteOrderToSend_a[3]);
                            sertialReturnValue = 0;
                        }
                    }
                }
                else
                {
                    sertialReturnValue = 5;
                }
            }
            catch
            {
            }
            return sertialReturnValue;
        }
        /// <summary>
        /// Adds the acknowledgement wait to the plain sender. It returns 0 for an acknowledgement,
        /// 4 for a reset reply, and -1 for a failed send or any other reply.
        /// </summary>
        int sendOrderToUSIS(int s32RequestToSend_i, int s32AddrToSend_i)
        {
            int sertialReturnValue = -1;
            try
            {
                if (sendOrderWithoutACK_toUSIS(s32RequestToSend_i, s32AddrToSend_i) == 0)
                {
                    sertialReturnValue = ReceiveUSB_ResponseAck();
                }
            }
            catch
            {
            }
            return sertialReturnValue;
        }
        /// <summary>
        /// Writes a single 0xFF wake-up byte straight to the base stream and only reports 0 if the
        /// device acknowledges it.
        /// </summary>
        int RequestCommunication()
        {
            int returnValue = -1;
            try
            {
                actualCOMport_g.BaseStream.WriteByte(0xff);
                returnValue = ReceiveUSB_ResponseAck();
            }
            catch
            {

            }
            return returnValue;
        }
        /// <summary>
        /// Reads a two-byte reply: 0xFC then 0x83 gives 0, and 0xFB then 0x84 gives 4. An
        /// unrecognized first byte consumes only that byte and gives -1, as does a timeout.
        /// </summary>
        int ReceiveUSB_ResponseAck()
        {
            int returnValue = -1;
            try
            {
                int response = actualCOMport_g.ReadByte();
                if (response == 0xfc)
                {
                    response = actualCOMport_g.ReadByte();
                    {
                        if (response == 0x83)
                        {
                            returnValue = 0;
                        }
                    }
                }
                else if (response == 0xfb)
                {
                    response = actualCOMport_g.ReadByte();
                    if (response == 0x84)
                    {
                        returnValue = 4;
                    }
                }
            }
            catch
            {

            }
            return returnValue;
        }
        /// <summary>
        /// Same reply shape as ReceiveUSB_ResponseAck, but with 0xFE,0x01 for 0 and 0xFB,0x04 for
        /// 4.
        /// </summary>
        int Receive_AckForData()
        {
            int returnValue = -1;
            try
            {
                int response = actualCOMport_g.ReadByte();
                if (response == 0xfe)
                {
                    response = actualCOMport_g.ReadByte();
                    {
                        if (response == 0x01)
                        {
                            returnValue = 0;
                        }
                    }
                }
                else if (response == 0xfb)
                {
                    response = actualCOMport_g.ReadByte();
                    if (response == 0x04)
                    {
                        returnValue = 4;
                    }
                }
            }
            catch
            {

            }
            return returnValue;
        }
        /// <summary>
        /// Sends each value followed by 0xFF minus it and returns 0. At the first value outside
        /// 0–255 it stops and returns 7, with earlier values already on the wire. For example, [3,
        /// 300] sends 3 and 0xFC, then returns 7. An empty array sends nothing and returns 0.
        /// </summary>
        int sendBytesAndCplToComPort(int[] s16intToSend_ai)
        {
            int sertialReturnValue = -1;
            try
            {
                int s16DataCounter = s16intToSend_ai.Length;
                int s16intToSend_ai_Pointer = 0;
                byte[] bDataToSend1 = new byte[1];
                byte[] bDataToSend2 = new byte[1];

                while (s16DataCounter > 0)
                {
                    if (s16intToSend_ai[s16intToSend_ai_Pointer] > 255 
                    || s16intToSend_ai[s16intToSend_ai_Pointer] < 0)
                    {
                        sertialReturnValue = 7;
                        s16DataCounter = 0;
                    }
                    else
                    {
                        bDataToSend1[0] = (Byte)s16intToSend_ai[s16intToSend_ai_Pointer];

                        sendByteAndWait(bDataToSend1[0]);

                        bDataToSend2[0] = (Byte)(0xFF - bDataToSend1[0]);

                        sendByteAndWait(bDataToSend2[0]);

                        s16DataCounter--;
                        s16intToSend_ai_Pointer++;
                    }
                }
                if (sertialReturnValue != 7)
                {
                    sertialReturnValue = 0;
                }
            }
            catch
            {
            }
            return sertialReturnValue;
        }
        /// <summary>
        /// Single-value version of sendBytesAndCplToComPort: 7 for a value outside 0–255, -1 if
        /// sending throws, 0 after the value and its 0xFF complement are sent.
        /// </summary>
        int sendByteAndCplToComPort(int s16intToSend_i)
        {
            int sertialReturnValue = -1;
            try
            {
                byte[] bDataToSend1 = new byte[1];
                byte[] bDataToSend2 = new byte[1];

                if (s16intToSend_i > 255 || s16intToSend_i < 0)
                {
                    sertialReturnValue = 7;
                }
                else
                {
                    bDataToSend1[0] = (Byte)s16intToSend_i;

                    sendByteAndWait(bDataToSend1[0]);

                    bDataToSend2[0] = (Byte)(0xFF - bDataToSend1[0]);

                    sendByteAndWait(bDataToSend2[0]);

                }
                if (sertialReturnValue != 7)
                {
                    sertialReturnValue = 0;
                }
            }
            catch
            {
            }
            return sertialReturnValue;
        }
        #endregion
    }
}

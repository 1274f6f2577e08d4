using System;
using System.Globalization;

namespace ValneTro
{
    /// <summary>
    /// Status flags in byte 1 of the order-6 reply when byte 0 is 0xFD. The names are printed in
    /// the Debug tab and in the protocol. Bits 0x01, 0x02 and 0x20 mark an object in a field (the
    /// single-device protocol refuses them); 0x80 alone still counts as OK in the bus protocol.
    /// Declared at namespace level so that mainForm can use them unqualified.
    /// </summary>
    [Flags]
    public enum StatusStrings
    {
        SCHUTZFELD_W1_VERLETZT = 0x01,
        SCHUTZFELD_W2_VERLETZT = 0x02,
        WIEDERANLAUFSPERRE_AKTIV = 0x04,
        TEACH_IN_AKTIV = 0x08,
        SCHUTZFELDPRUEFUNG_AKTIV = 0x10,
        WARNFELD_VERLETZT = 0x20,
        STOERUNTERDRUECKUNG_AKTIV = 0x40,
        MULTISENSORIK_BUS_AKTIV = 0x80
    }

    /// <summary>
    /// Error flags in byte 1 of the order-6 reply when byte 0 is 0xFF. Bits 0x01 to 0x20 are the
    /// transducer error flags of getTransducerErrorString.
    /// </summary>
    [Flags]
    public enum ErrorStrings
    {
        ERR_FLAG_TESTECHO_AMP = 0x01,
        ERR_FLAG_SENDESPG_AMP = 0x02,
        ERR_FLAG_NACHSCHW_ZEIT = 0x04,
        ERR_FLAG_NACHSCHW_FLNK = 0x08,
        ERR_FLAG_NACHSCHW_FREQ = 0x10,
        ERR_FLAG_ANALOGSPG = 0x20,
        ERR_FLAG_PARAMETER_CRC = 0x40,
        ERR_FLAG_UC_VERGLEICH = 0x80
    }

    public partial class Communication : IDisposable
    {
        /// <summary>
        /// The framing found by PingDevice2: sendOrderToUSIS (new, with order ACK) or
        /// sendOrderWithoutACK_toUSIS (old). Arguments are order and bus address; the result is
        /// that of the chosen function.
        /// </summary>
        private Func<int, int, int> SendOrderFunctionPTR;

        /// <summary>
        /// Wrong passwords left before logIn shows the 60-second wait dialog. Static, because every
        /// login attempt creates a new Communication.
        /// </summary>
        private static int s32Wait60Seconds = 5;

        /// <summary>
        /// Serializes CloseSerial, which runs on its own threads.
        /// </summary>
        private static readonly object closeSerialLockObject_g = new object();

        /// <summary>
        /// Result of Security.getPWfromUserCheckAndReturnHash: s32Success 0 = new hash in
        /// bHashCode_a, 12 = aborted, any other value = refused.
        /// </summary>
        public struct returnStructChangePassword
        {
            public int s32Success;
            public byte[] bHashCode_a;
        }

        /// <summary>
        /// Result of Security.getBothPWfromUserCheckAndReturnHash: s32Success 0 = both new hashes
        /// and all four passwords filled in, 12 = aborted, any other value = refused.
        /// </summary>
        public struct returnStructChangeBothPasswords
        {
            public int s32Success;
            public byte[] bHashCode1_a;
            public byte[] bHashCode2_a;
            public string sPW1Old;
            public string sPW2Old;
            public string sPW1New;
            public string sPW2New;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes the port synchronously (unlike Destroy) and releases it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing && actualCOMport_g != null)
                {
                    CloseSerial(actualCOMport_g);
                    try
                    {
                        actualCOMport_g.Dispose();
                    }
                    catch
                    {
                    }
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// Order-29 read of len values from the memory selected by sel at the 16-bit address.
        /// Returns null if the order or the reply fails.
        /// </summary>
        private int[] readMemory(int addr_i, int s32Length_i, int s32Select_i, int s32MemAddr_i)
        {
            int[] s32returnValue_l = null;
            int[] Request_l = new int[4];
            Request_l[0] = s32Length_i;                 //Anzahl Bytes
            Request_l[1] = s32Select_i;
            Request_l[2] = s32MemAddr_i & 0xFF;         //Adresse
            Request_l[3] = (s32MemAddr_i >> 8) & 0xFF;

            if (sendOrderToUSIS(29, addr_i) == 0)
            {
                if (sendBytesAndCplToComPort(Request_l) == 0)
                {
                    s32returnValue_l = readBytesFromComPort(s32Length_i);
                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Sub-status of the transducer; [0] bit 2 set = it is still writing to its flash.
        /// </summary>
        internal int[] GetSubstatus(int addr_i)
        {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++)
            {
                s32returnValue_l = readMemory(addr_i, 0x01, 0x30, 0x0F9C);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Release value of W1 during the protective-field check: [0] = distance of the object in
        /// cm, 0 = no object.
        /// </summary>
        internal int[] GetFreigabeValueUC1(int addr_i)
        {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++)
            {
                s32returnValue_l = readMemory(addr_i, 0x01, 0x30, 0x0F9A);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Release value of W2, read from µC2 like GetFreigabeValueUC1.
        /// </summary>
        internal int[] GetFreigabeValueUC2(int addr_i)
        {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++)
            {
                s32returnValue_l = readMemory(addr_i, 0x01, 0xB0, 0x02E6);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// µC2 twin of GetErrorCodeWandlerUC12: two transducer error bytes.
        /// </summary>
        private int[] GetErrorCodeWandlerUC22(int addr_i)
        {
            return readMemory(addr_i, 0x02, 0xB0, 0x02E4);
        }

        /// <summary>
        /// Device temperature in whole °C as text, or null if it could not be read.
        /// </summary>
        internal string getTemperature(int addr_i)
        {
            string sReturnValue_l = null;
            for (int i = 0; (i < 10) && (sReturnValue_l == null); i++)
            {
                sReturnValue_l = getTemperature2(addr_i);
            }
            return sReturnValue_l;
        }

        /// <summary>
        /// The device keeps the temperature with an offset of 32 (as parameter 49), so 0 means
        /// -32 °C.
        /// </summary>
        private string getTemperature2(int addr_i)
        {
            string sReturnValue_l = null;
            int[] s32Temperature_l = readMemory(addr_i, 0x01, 0x30, 0x0F98);
            if (s32Temperature_l != null)
            {
                sReturnValue_l = (s32Temperature_l[0] - 32).ToString(CultureInfo.InvariantCulture);
            }
            return sReturnValue_l;
        }

        /// <summary>
        /// Temperature for the CSV trace of the averaging echoes. Only one attempt, so a failing
        /// read does not stall the echo loop; an empty field is written then.
        /// </summary>
        internal string getTemperatureTempTest(int addr_i)
        {
            return getTemperature2(addr_i) ?? "";
        }

        /// <summary>
        /// Converts the NTC timer value of the echo value field (bytes 7 and 8, high byte first) to
        /// whole °C: value = °C * 10 + 400. For example 0x01 0xBE (446) gives "5".
        /// </summary>
        private string getTemperatureFromTimerHexValue(int[] timerHexValue_ai)
        {
            string sReturnValue_l = "";
            if (timerHexValue_ai != null && timerHexValue_ai.Length >= 2)
            {
                int s32TimerValue_l = (timerHexValue_ai[0] << 8) + timerHexValue_ai[1];
                double celsius_d = Math.Round((s32TimerValue_l - 400) / 10.0, MidpointRounding.AwayFromZero);
                sReturnValue_l = ((int)celsius_d).ToString(CultureInfo.InvariantCulture);
            }
            return sReturnValue_l;
        }
    }
}

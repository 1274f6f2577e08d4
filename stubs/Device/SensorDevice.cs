// Stand-in for the two-transducer ultrasonic safety sensor, written for this project: the device
// side of the serial protocol (shared/PROTOCOL.md), byte by byte on the pseudo-terminal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ValneTro.DeviceStandIn
{
    /// <summary>
    /// The connected sensor: framing, order dispatch, passwords, bus address and configuration.
    /// As bus master it also answers for the simulated slaves of its bus configuration.
    /// </summary>
    internal sealed class SensorDevice
    {
        /// <summary>Longest gap inside a host frame; a longer one drops the half-received frame.</summary>
        const int INTER_BYTE_TIMEOUT_C = 200;
        const int STAND_ALONE_ADDR_C = 255;
        const int BUS_CONFIG_LENGTH_C = 640;
        /// <summary>Two 19-character lines that determineKindOfGarsaZa accepts as kind 1.</summary>
        const string FW_VERSION_C = "GarsaZa_uC1_FW_1.5 GarsaZa_uC2_FW_1.7 ";
        /// <summary>Delivery password blocks: hos("Ebene1Std") and hos("Ebene2Std") (spec.md).</summary>
        const string PASSWORD1_DELIVERY_C = "12d81462a38b13a0b20a77293ff1ef13a5d499df77546aa3ff904d3d22c96aaba613a0f3e22b5afdcbbe59f1c0e403741e6c8c3e86e42ee6fd069813ec285a20";
        const string PASSWORD2_DELIVERY_C = "09f07e0ebba532144181712cc53ed377d515a857304052e504cd3f796e07bd12403f9afb39a189af912e6384c17d39f7dc20a568ee6d4aaa390c83374ca0f177";

        static readonly byte[] u8Ack_a = { 0xFC, 0x83 };
        static readonly byte[] u8Reset_a = { 0xFB, 0x84 };
        static readonly byte[] u8DataAck_a = { 0xFE, 0x01 };

        readonly PseudoTerminal myTerminal_g;
        readonly TextWriter myLog_g;
        readonly bool bOldFraming_g;
        readonly int s32DistanceW1_g;
        readonly int s32DistanceW2_g;
        readonly SensorState myMain_g;
        readonly SortedDictionary<int, SensorState> mySlaves_g = new SortedDictionary<int, SensorState>();
        byte[] u8Password1_a;
        byte[] u8Password2_a;
        byte[] u8BusConfig_a = new byte[BUS_CONFIG_LENGTH_C];
        int s32BusAddress_g;
        int s32DeliveryResetStep_g;
        int[] s32InternData_a = new int[0];

        internal SensorDevice(PseudoTerminal myTerminal_i, TextWriter myLog_i, string sSerial_i, int s32Address_i,
            int s32DistanceW1_i, int s32DistanceW2_i, int s32ErrorUC1_i, int s32ErrorUC2_i, bool bOldFraming_i)
        {
            myTerminal_g = myTerminal_i;
            myLog_g = myLog_i;
            bOldFraming_g = bOldFraming_i;
            s32DistanceW1_g = s32DistanceW1_i;
            s32DistanceW2_g = s32DistanceW2_i;
            myMain_g = new SensorState(sSerial_i, s32DistanceW1_i, s32DistanceW2_i);
            ResetBusAndPasswords();
            s32BusAddress_g = s32Address_i;
            if (s32Address_i == 0)
            {
                SetSlot(0, sSerial_i);
            }
            myMain_g.s32ErrorUC1_g = s32ErrorUC1_i;
            myMain_g.s32ErrorUC2_g = s32ErrorUC2_i;
        }

        /// <summary>Delivery condition: parameters, passwords, address 255, empty bus configuration.</summary>
        void ResetToDelivery()
        {
            myMain_g.ResetToDelivery();
            ResetBusAndPasswords();
        }

        void ResetBusAndPasswords()
        {
            u8Password1_a = FromHex(PASSWORD1_DELIVERY_C);
            u8Password2_a = FromHex(PASSWORD2_DELIVERY_C);
            s32BusAddress_g = STAND_ALONE_ADDR_C;
            u8BusConfig_a = new byte[BUS_CONFIG_LENGTH_C];
            for (int i = 0; i < BUS_CONFIG_LENGTH_C; i++)
            {
                u8BusConfig_a[i] = 0xFF;
            }
            mySlaves_g.Clear();
        }

        /// <summary>Serves requests for ever: idle until FF, then one order per request.</summary>
        internal void Run()
        {
            int pending = -1;
            while (true)
            {
                int b = pending >= 0 ? pending : myTerminal_g.ReadByte(-1);
                pending = -1;
                if (b == 0xFF)
                {
                    pending = ServeRequest();
                }
                else if (b >= 0)
                {
                    Log(string.Format("ignored byte 0x{0:X2} while idle", b));
                }
            }
        }

        /// <summary>
        /// FF was received: send FC 83, read the 4 header bytes and dispatch. A further FF in
        /// place of the order byte is a repeated request (no order is 0xFF) and is ACKed again.
        /// Returns a byte already read that starts the next request, or -1.
        /// </summary>
        int ServeRequest()
        {
            Send(u8Ack_a);
            int[] header = new int[4];
            int count = 0;
            while (count < 4)
            {
                int b = myTerminal_g.ReadByte(INTER_BYTE_TIMEOUT_C);
                if (b < 0)
                {
                    Log("header incomplete after " + count + " bytes, dropped");
                    return -1;
                }
                if (count == 0 && b == 0xFF)
                {
                    Send(u8Ack_a);
                    continue;
                }
                header[count++] = b;
            }
            if (((header[0] + header[1]) & 0xFF) != 0x7F || ((header[2] + header[3]) & 0xFF) != 0x7F)
            {
                Log(string.Format("bad header {0:X2} {1:X2} {2:X2} {3:X2}, no reply", header[0], header[1], header[2], header[3]));
                return -1;
            }
            return HandleOrder(header[0], header[2]);
        }

        int HandleOrder(int o, int a)
        {
            string name = OrderName(o);
            Log(string.Format("order {0} {1} addr {2} framing {3}", o, name ?? "UNKNOWN", a, bOldFraming_g ? "old" : "new"));
            if (!(o == 8 && a == 191))
            {
                s32DeliveryResetStep_g = 0;
            }
            SensorState target = Resolve(a);
            bool busOrder = o == 11 || o == 12 || o == 23 || o == 24 || o == 25 || o == 28;
            if (target == null && !busOrder && name != null)
            {
                Log("  no device at address " + a + ": FB 84");
                Send(u8Reset_a);
                return -1;
            }
            int[] values;
            switch (o)
            {
                case 1:
                    OrderAck();
                    SendValues(Encoding.ASCII.GetBytes(FW_VERSION_C));
                    break;
                case 2:
                    OrderAck();
                    SendValues(target.u8Parameters_a);
                    break;
                case 3:
                    OrderAck();
                    values = ReadPairs(64);
                    if (values != null)
                    {
                        target.WriteParameters(values);
                        Send(u8DataAck_a);
                    }
                    break;
                case 6:
                    OrderAck();
                    SendValues(target.Status);
                    break;
                case 7:
                    OrderAck();
                    SendValues(new int[] { target.s32ErrorUC1_g, target.s32ErrorUC2_g });
                    break;
                case 8:
                    OrderAck();
                    if (a == 191)
                    {
                        // Delivery reset: the first two calls answer FB 84, the third FC 83.
                        s32DeliveryResetStep_g++;
                        if (s32DeliveryResetStep_g < 3)
                        {
                            Send(u8Reset_a);
                        }
                        else
                        {
                            s32DeliveryResetStep_g = 0;
                            ResetToDelivery();
                            Log("  reset to delivery condition");
                            Send(u8Ack_a);
                        }
                    }
                    else
                    {
                        foreach (SensorState device in Targets(a, target))
                        {
                            device.Restart();
                        }
                        Send(u8Ack_a);
                    }
                    break;
                case 9:
                case 10:
                    OrderAck();
                    foreach (SensorState device in Targets(a, target))
                    {
                        if (o == 9)
                        {
                            device.StartTeach();
                        }
                        else
                        {
                            device.EndTeach();
                        }
                    }
                    break;
                case 11:
                    OrderAck();
                    s32BusAddress_g = 0;
                    SetSlot(0, myMain_g.sSerial_g);
                    SendValues(Encoding.ASCII.GetBytes(myMain_g.sSerial_g));
                    break;
                case 12:
                    OrderAck();
                    InitSlave(a);
                    break;
                case 13:
                case 16:
                    OrderAck();
                    target.ResetCheck();
                    break;
                case 14:
                case 15:
                    OrderAck();
                    target.StartCheck(o - 13);
                    break;
                case 17:
                    OrderAck();
                    SendValues(Encoding.ASCII.GetBytes(target.sSerial_g));
                    break;
                case 19:
                    OrderAck();
                    SendValues(u8Password1_a);
                    break;
                case 21:
                    OrderAck();
                    SendValues(u8Password2_a);
                    break;
                case 20:
                case 22:
                    OrderAck();
                    values = ReadPairs(64);
                    if (values != null)
                    {
                        byte[] block = new byte[64];
                        for (int i = 0; i < 64; i++)
                        {
                            block[i] = (byte)values[i];
                        }
                        if (o == 20)
                        {
                            u8Password1_a = block;
                        }
                        else
                        {
                            u8Password2_a = block;
                        }
                        Send(u8DataAck_a);
                    }
                    break;
                case 23:
                    OrderAck();
                    SendValues(new int[] { s32BusAddress_g });
                    break;
                case 24:
                    OrderAck();
                    SendValues(u8BusConfig_a);
                    break;
                case 25:
                    OrderAck();
                    values = ReadPairs(BUS_CONFIG_LENGTH_C);
                    if (values != null)
                    {
                        for (int i = 0; i < BUS_CONFIG_LENGTH_C; i++)
                        {
                            u8BusConfig_a[i] = (byte)values[i];
                        }
                        SyncSlavesWithBusConfig();
                        Send(u8DataAck_a);
                    }
                    break;
                case 26:
                    OrderAck();
                    SendEcho(target);
                    break;
                case 27:
                    OrderAck();
                    List<int> results = new List<int>();
                    foreach (SensorState device in Targets(a, target))
                    {
                        results.AddRange(device.GetResult());
                    }
                    SendValues(results.ToArray());
                    break;
                case 28:
                    OrderAck();
                    s32BusAddress_g = STAND_ALONE_ADDR_C;
                    for (int i = 0; i < BUS_CONFIG_LENGTH_C; i++)
                    {
                        u8BusConfig_a[i] = 0xFF;
                    }
                    mySlaves_g.Clear();
                    Send(u8Ack_a);
                    break;
                case 29:
                    OrderAck();
                    values = ReadPairs(4);
                    if (values != null)
                    {
                        int start = values[2] | (values[3] << 8);
                        int[] memory = new int[values[0]];
                        for (int i = 0; i < memory.Length; i++)
                        {
                            memory[i] = target.MemoryByte(values[1], (start + i) & 0xFFFF);
                        }
                        Log(string.Format("  memory read len {0} sel 0x{1:X2} address 0x{2:X4}", values[0], values[1], start));
                        SendValues(memory);
                    }
                    break;
                case 30:
                    // Sent with the old header plus an explicit ACK read, so ACKed in both framings.
                    Send(u8Ack_a);
                    return StreamSamples(target);
                case 31:
                    Send(u8Ack_a);
                    break;
                case 114:
                    OrderAck();
                    ReadInternData();
                    break;
                default:
                    Log("  UNKNOWN order " + o + " at address " + a + ": ACKed, no data");
                    OrderAck();
                    break;
            }
            return -1;
        }

        /// <summary>The sensor an address means: 223/255/191/143/0 the connected one, 1..31 a slave.</summary>
        SensorState Resolve(int a)
        {
            if (a >= 1 && a <= 31)
            {
                SensorState slave;
                return mySlaves_g.TryGetValue(a, out slave) ? slave : null;
            }
            return myMain_g;
        }

        /// <summary>Broadcast 143 reaches the connected sensor and every slave.</summary>
        IEnumerable<SensorState> Targets(int a, SensorState target)
        {
            yield return target;
            if (a == 143)
            {
                foreach (SensorState slave in mySlaves_g.Values)
                {
                    yield return slave;
                }
            }
        }

        /// <summary>
        /// Order 12: as master, includes a slave under address a (1..31) and answers its serial;
        /// 143 ends the setup. A device that is not master refuses with FB 84 (host: null).
        /// </summary>
        void InitSlave(int a)
        {
            if (a == 143)
            {
                SendValues(Encoding.ASCII.GetBytes(myMain_g.sSerial_g));
                return;
            }
            if (s32BusAddress_g != 0 || a < 1 || a > 31)
            {
                Log("  not master or no slave address: FB 84");
                Send(u8Reset_a);
                return;
            }
            SensorState slave;
            if (!mySlaves_g.TryGetValue(a, out slave))
            {
                string serial = myMain_g.sSerial_g.Substring(0, 14) + "S" + a.ToString("D2") + myMain_g.sSerial_g.Substring(17);
                slave = new SensorState(serial, s32DistanceW1_g, s32DistanceW2_g);
                mySlaves_g[a] = slave;
                Log("  slave " + serial + " included at address " + a);
            }
            SetSlot(a, slave.sSerial_g);
            SendValues(Encoding.ASCII.GetBytes(slave.sSerial_g));
        }

        /// <summary>Bus-configuration slot: the first 19 serial characters and 0x00.</summary>
        void SetSlot(int s32Slot_i, string sSerial_i)
        {
            byte[] serial = Encoding.ASCII.GetBytes(sSerial_i);
            Array.Copy(serial, 0, u8BusConfig_a, s32Slot_i * 20, 19);
            u8BusConfig_a[s32Slot_i * 20 + 19] = 0x00;
        }

        /// <summary>After order 25: occupied slots 1..31 get a slave, empty ones (20 × FF) lose theirs.</summary>
        void SyncSlavesWithBusConfig()
        {
            for (int slot = 1; slot < 32; slot++)
            {
                string entry = Encoding.ASCII.GetString(u8BusConfig_a, slot * 20, 19);
                bool empty = true;
                for (int j = 0; j < 20; j++)
                {
                    empty &= u8BusConfig_a[slot * 20 + j] == 0xFF;
                }
                SensorState slave;
                bool known = mySlaves_g.TryGetValue(slot, out slave);
                if (empty)
                {
                    mySlaves_g.Remove(slot);
                }
                else if (!known || !slave.sSerial_g.StartsWith(entry, StringComparison.Ordinal))
                {
                    mySlaves_g[slot] = new SensorState(entry + "0", s32DistanceW1_g, s32DistanceW2_g);
                }
            }
        }

        /// <summary>
        /// Order 26: P(packet) from the host, lengths P(n1) P(n2), then after the host's raw FF
        /// (sent at 921600, which a pseudo-terminal ignores) the 4 × 276 raw bytes.
        /// </summary>
        void SendEcho(SensorState target)
        {
            int[] packet = ReadPairs(1);
            if (packet == null)
            {
                return;
            }
            SendValues(new int[] { SensorState.ECHO_LENGTH_C, SensorState.ECHO_LENGTH_C });
            int start = myTerminal_g.ReadByte(500);
            if (start != 0xFF)
            {
                Log("  echo start byte missing, no echo sent");
                return;
            }
            Log(string.Format("  echo packet 0x{0:X2}", packet[0]));
            Send(target.BuildEchoBlocks(packet[0]));
        }

        /// <summary>
        /// Order 30: P(selection) from the host, P(count) back, then raw (W1, W2) sample pairs,
        /// count per measurement, until the host's FF (order 31) arrives; that FF is returned
        /// as the start of the next request.
        /// </summary>
        int StreamSamples(SensorState target)
        {
            int[] selection = ReadPairs(1);
            if (selection == null)
            {
                return -1;
            }
            SendValues(new int[] { SensorState.ECHO_LENGTH_C });
            Log(string.Format("  sample stream, selection 0x{0:X2}", selection[0]));
            byte[] measurement = target.BuildStreamMeasurement();
            int position = 0;
            while (true)
            {
                if (myTerminal_g.HasInput(10))
                {
                    int b = myTerminal_g.ReadByte(0);
                    if (b == 0xFF)
                    {
                        Log("  sample stream stopped");
                        return b;
                    }
                }
                else if (myTerminal_g.CanWrite(0))
                {
                    byte[] chunk = new byte[Math.Min(32, measurement.Length - position)];
                    Array.Copy(measurement, position, chunk, 0, chunk.Length);
                    Send(chunk);
                    position += chunk.Length;
                    if (position == measurement.Length)
                    {
                        measurement = target.BuildStreamMeasurement();
                        position = 0;
                    }
                }
            }
        }

        /// <summary>Order 114: pairs of unknown count, ended by a pause, then FE 01.</summary>
        void ReadInternData()
        {
            List<int> received = new List<int>();
            int b;
            while ((b = myTerminal_g.ReadByte(50)) >= 0 && received.Count < 8192)
            {
                received.Add(b);
            }
            if (received.Count % 2 != 0)
            {
                Log("  intern data: odd byte count, no reply");
                return;
            }
            int[] values = new int[received.Count / 2];
            for (int i = 0; i < values.Length; i++)
            {
                if (received[2 * i] != 0xFF - received[2 * i + 1])
                {
                    Log("  intern data: bad complement, no reply");
                    return;
                }
                values[i] = received[2 * i];
            }
            s32InternData_a = values;
            Log("  intern data: " + string.Join(" ", Array.ConvertAll(s32InternData_a, v => v.ToString("X2"))));
            Send(u8DataAck_a);
        }

        /// <summary>The order ACK after the header; an old-framing device sends none.</summary>
        void OrderAck()
        {
            if (!bOldFraming_g)
            {
                Send(u8Ack_a);
            }
        }

        /// <summary>
        /// Reads n host values as value/complement pairs. null (and no reply) on a pause longer
        /// than the inter-byte timeout or when any complement is wrong.
        /// </summary>
        int[] ReadPairs(int n)
        {
            int[] values = new int[n];
            bool valid = true;
            for (int i = 0; i < n; i++)
            {
                int value = myTerminal_g.ReadByte(INTER_BYTE_TIMEOUT_C);
                int complement = value < 0 ? -1 : myTerminal_g.ReadByte(INTER_BYTE_TIMEOUT_C);
                if (complement < 0)
                {
                    Log("  host data timed out after " + i + " of " + n + " values, frame dropped");
                    return null;
                }
                valid &= value == 0xFF - complement;
                values[i] = value;
            }
            if (!valid)
            {
                Log("  host data with a bad complement, no reply");
                return null;
            }
            return values;
        }

        void SendValues(byte[] u8Values_a)
        {
            SendValues(Array.ConvertAll(u8Values_a, v => (int)v));
        }

        /// <summary>Sends each value followed by its complement 0xFF - value.</summary>
        void SendValues(int[] s32Values_a)
        {
            byte[] data = new byte[2 * s32Values_a.Length];
            for (int i = 0; i < s32Values_a.Length; i++)
            {
                data[2 * i] = (byte)s32Values_a[i];
                data[2 * i + 1] = (byte)(0xFF - s32Values_a[i]);
            }
            Send(data);
        }

        void Send(byte[] u8Data_a)
        {
            if (!myTerminal_g.Write(u8Data_a))
            {
                Log("  host not reading, reply dropped");
            }
        }

        void Log(string sText_i)
        {
            lock (myLog_g)
            {
                myLog_g.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + sText_i);
                myLog_g.Flush();
            }
        }

        static string OrderName(int o)
        {
            switch (o)
            {
                case 1: return "GET_FW_VERSION";
                case 2: return "GET_PARAMETERS";
                case 3: return "SET_PARAMETERS";
                case 6: return "GET_STATUS";
                case 7: return "GET_ERROR_CODE";
                case 8: return "RESET";
                case 9: return "START_TEACH_IN";
                case 10: return "EXIT_TEACH_IN";
                case 11: return "INIT_MASTER";
                case 12: return "INIT_SLAVE";
                case 13: return "START_CHECK_SA";
                case 14: return "SELECT_W1_SA";
                case 15: return "SELECT_W2_SA";
                case 16: return "EXIT_CHECK_SA";
                case 17: return "GET_SN";
                case 19: return "GET_PASSWORD1";
                case 20: return "SET_PASSWORD1";
                case 21: return "GET_PASSWORD2";
                case 22: return "SET_PASSWORD2";
                case 23: return "GET_MUSBUS_ADDR";
                case 24: return "GET_BUS_CONFIG";
                case 25: return "SET_BUS_CONFIG";
                case 26: return "ECHO";
                case 27: return "GET_RESULT";
                case 28: return "RESET_BUS_ADDR";
                case 29: return "GET_MEM_DATA";
                case 30: return "SAMPLE_STREAM_START";
                case 31: return "SAMPLE_STREAM_STOP";
                case 114: return "INTERN_DATA";
                default: return null;
            }
        }

        static byte[] FromHex(string sHex_i)
        {
            byte[] data = new byte[sHex_i.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(sHex_i.Substring(2 * i, 2), 16);
            }
            return data;
        }
    }
}

// Stand-in for the two-transducer ultrasonic safety sensor, written for this project: the state of
// one sensor (parameters, serial, errors, teach-in, protective-field check, history) and the
// replies computed from it (echo curves, results, memory reads).
using System;
using System.Collections.Generic;

namespace ValneTro.DeviceStandIn
{
    /// <summary>
    /// One sensor: the connected device or a simulated bus slave. Every reply is computed from
    /// this state and the object distances the stand-in was started with.
    /// </summary>
    internal sealed class SensorState
    {
        /// <summary>Samples per echo curve; sample i lies i cm in front of the transducer.</summary>
        internal const int ECHO_LENGTH_C = 250;
        const int HISTORY_BASE_C = 0xC000;
        const int HISTORY_ENTRIES_C = 64;

        /// <summary>
        /// Factory parameter block (PROTOCOL.md 6.1). It passes checkParametersForPlausibility for
        /// device kind 1: fields 100/150 cm, hysteresis 5, gain 5, sensitivity 5, near field 20,
        /// echo widening 30, medium intensity, TVG 1, 18 °C constant, interference suppression
        /// off (129), timestamp 2024-01-01 00:00 UTC.
        /// </summary>
        static readonly byte[] u8FactoryParameters_a = new byte[64]
        {
            1, 2, 3, 1, 1, 1, 255, 1, 254, 1, 1, 0, 0, 0, 0, 0,
            100, 150, 5, 5, 5, 20, 30, 255, 5, 10, 1, 2, 1, 0, 0, 0,
            100, 150, 5, 5, 5, 20, 30, 255, 5, 10, 1, 2, 1, 0, 0, 0,
            1, 50, 1, 129, 0, 0, 0, 0, 0, 0, 0, 0, 0x80, 0x00, 0x92, 0x65
        };
        /// <summary>Test-echo tolerance band per gain 1..10 (mainForm.getTestechoToleranceRange).</summary>
        static readonly int[,] s32TestechoBand_a = new int[10, 2]
        {
            { 70, 175 }, { 85, 185 }, { 100, 195 }, { 110, 215 }, { 130, 235 },
            { 140, 245 }, { 160, 250 }, { 170, 250 }, { 180, 250 }, { 180, 250 }
        };
        /// <summary>Transmit voltage inside the band of intensity 1..4 (checkSendespannungTolerance).</summary>
        static readonly int[] s32TransmitVoltage_a = new int[] { 35, 100, 185, 215 };

        internal byte[] u8Parameters_a = new byte[64];
        internal string sSerial_g;
        internal int s32Temperature_g = 21;
        internal int s32ErrorUC1_g;
        internal int s32ErrorUC2_g;
        readonly int s32DistanceW1_g;
        readonly int s32DistanceW2_g;
        bool bTeaching_g;
        byte[][] u8TeachReference_a = new byte[2][];
        DateTime myCheckStart_W1_g = DateTime.MinValue;
        DateTime myCheckStart_W2_g = DateTime.MinValue;
        readonly List<byte[]> myHistory_g = new List<byte[]>();
        int s32EchoCycle_g;

        internal SensorState(string sSerial_i, int s32DistanceW1_i, int s32DistanceW2_i)
        {
            sSerial_g = sSerial_i;
            s32DistanceW1_g = s32DistanceW1_i;
            s32DistanceW2_g = s32DistanceW2_i;
            ResetToDelivery();
        }

        /// <summary>Factory parameters, no errors, nothing taught, no check running.</summary>
        internal void ResetToDelivery()
        {
            Array.Copy(u8FactoryParameters_a, u8Parameters_a, 64);
            AddHistoryEntry();
            u8TeachReference_a = new byte[2][];
            Restart();
        }

        /// <summary>Order 8: the device restarts; a pending teach-in or check is dropped, errors clear.</summary>
        internal void Restart()
        {
            bTeaching_g = false;
            myCheckStart_W1_g = DateTime.MinValue;
            myCheckStart_W2_g = DateTime.MinValue;
            s32ErrorUC1_g = 0;
            s32ErrorUC2_g = 0;
        }

        /// <summary>
        /// Order 3. 255 at indices 6, 23 and 39 means "no change"; every write is kept as a
        /// history entry.
        /// </summary>
        internal void WriteParameters(int[] s32Values_ai)
        {
            for (int i = 0; i < 64; i++)
            {
                if (s32Values_ai[i] == 255 && (i == 6 || i == 23 || i == 39))
                {
                    continue;
                }
                u8Parameters_a[i] = (byte)s32Values_ai[i];
            }
            AddHistoryEntry();
        }

        void AddHistoryEntry()
        {
            if (myHistory_g.Count == HISTORY_ENTRIES_C)
            {
                myHistory_g.RemoveAt(0);
            }
            myHistory_g.Add((byte[])u8Parameters_a.Clone());
        }

        /// <summary>Order 6: [0xFD, 0] normally, [0xFF, 0x01] while an error code is set.</summary>
        internal int[] Status
        {
            get
            {
                return HasError ? new int[] { 0xFF, 0x01 } : new int[] { 0xFD, 0x00 };
            }
        }

        internal bool HasError
        {
            get { return s32ErrorUC1_g != 0 || (s32ErrorUC2_g & 0x7F) != 0; }
        }

        internal void StartTeach()
        {
            bTeaching_g = true;
        }

        /// <summary>Order 10: the current analog curves become the teach reference.</summary>
        internal void EndTeach()
        {
            u8TeachReference_a[0] = AnalogCurve(1, 0);
            u8TeachReference_a[1] = AnalogCurve(2, 0);
            bTeaching_g = false;
        }

        /// <summary>Order 13 (start) and 16 (exit) of the protective-field check.</summary>
        internal void ResetCheck()
        {
            myCheckStart_W1_g = DateTime.MinValue;
            myCheckStart_W2_g = DateTime.MinValue;
        }

        /// <summary>Orders 14 / 15: the test body starts moving through the field of W1 / W2.</summary>
        internal void StartCheck(int s32Transducer_i)
        {
            if (s32Transducer_i == 1)
            {
                myCheckStart_W1_g = DateTime.Now;
            }
            else
            {
                myCheckStart_W2_g = DateTime.Now;
            }
        }

        /// <summary>Order 27: [r1, r2] (PROTOCOL.md 5.21).</summary>
        internal int[] GetResult()
        {
            int seen;
            return new int[]
            {
                CheckProgress(myCheckStart_W1_g, u8Parameters_a[16], out seen),
                CheckProgress(myCheckStart_W2_g, u8Parameters_a[32], out seen)
            };
        }

        /// <summary>
        /// Simulated test body: 0.5 s nothing in the test area (0), then for 2 s it moves from
        /// 40 cm beyond the protective field to 40 cm inside it (the distance in cm), then the
        /// check of this transducer is complete (3). s32Seen_o is the distance the transducer sees
        /// (GetFreigabeValueUC1/UC2), 0 when none.
        /// </summary>
        static int CheckProgress(DateTime myStart_i, int s32Field_i, out int s32Seen_o)
        {
            s32Seen_o = 0;
            if (myStart_i == DateTime.MinValue)
            {
                return 0;
            }
            double seconds = (DateTime.Now - myStart_i).TotalSeconds;
            if (seconds < 0.5)
            {
                return 0;
            }
            if (seconds < 2.5)
            {
                double position = s32Field_i + 40 - (seconds - 0.5) / 2.0 * 80;
                s32Seen_o = Clamp((int)position, 10, 250);
                return s32Seen_o;
            }
            return 3;
        }

        int Parameter(int s32Transducer_i, int s32IndexW1_i)
        {
            return u8Parameters_a[s32Transducer_i == 1 ? s32IndexW1_i : s32IndexW1_i + 16];
        }

        bool IsLoggedOff(int s32Transducer_i)
        {
            return s32Transducer_i == 2 && u8Parameters_a[4] >= 129;
        }

        int ObjectDistance(int s32Transducer_i)
        {
            return s32Transducer_i == 1 ? s32DistanceW1_g : s32DistanceW2_g;
        }

        int Gain(int s32Transducer_i)
        {
            return Clamp(Parameter(s32Transducer_i, 19), 1, 10);
        }

        int Intensity(int s32Transducer_i)
        {
            return Clamp(Parameter(s32Transducer_i, 27), 1, 4);
        }

        int TestEcho(int s32Transducer_i)
        {
            int g = Gain(s32Transducer_i) - 1;
            return (s32TestechoBand_a[g, 0] + s32TestechoBand_a[g, 1]) / 2;
        }

        /// <summary>Detection threshold (value field V[0]): higher sensitivity, lower threshold.</summary>
        int Threshold(int s32Transducer_i)
        {
            return Clamp(150 - 10 * Parameter(s32Transducer_i, 20), 20, 250);
        }

        int ObjectAmplitude(int s32Transducer_i)
        {
            return Clamp(60 + 12 * Gain(s32Transducer_i) + 15 * Intensity(s32Transducer_i)
                - ObjectDistance(s32Transducer_i) / 5, 20, 250);
        }

        /// <summary>
        /// Distance in cm the transducer reports: the object when its echo reaches the threshold
        /// and lies beyond the near-field suppression, else 0.
        /// </summary>
        internal int MeasuredDistance(int s32Transducer_i)
        {
            int d = ObjectDistance(s32Transducer_i);
            if (d <= 0 || d >= ECHO_LENGTH_C || IsLoggedOff(s32Transducer_i)
                || d < Parameter(s32Transducer_i, 21) || ObjectAmplitude(s32Transducer_i) < Threshold(s32Transducer_i))
            {
                return 0;
            }
            return d;
        }

        /// <summary>
        /// Analog echo curve: noise, the transmit ring-down whose peak is the test echo, and a
        /// Gaussian object echo at the object distance (width from the echo widening).
        /// </summary>
        byte[] AnalogCurve(int s32Transducer_i, int s32Cycle_i)
        {
            byte[] curve = new byte[ECHO_LENGTH_C];
            int gain = Gain(s32Transducer_i);
            int ringEnd = 6 + 3 * Intensity(s32Transducer_i);
            int testEcho = TestEcho(s32Transducer_i);
            int distance = ObjectDistance(s32Transducer_i);
            int amplitude = ObjectAmplitude(s32Transducer_i);
            double width = 2.0 + Parameter(s32Transducer_i, 22) / 10.0;
            bool off = IsLoggedOff(s32Transducer_i);
            for (int i = 0; i < ECHO_LENGTH_C; i++)
            {
                double value = 3 + (i * 37 + s32Cycle_i * 11 + s32Transducer_i * 5) % (3 + gain);
                if (!off && i < ringEnd)
                {
                    value = Math.Max(value, testEcho * (double)(ringEnd - i) / ringEnd);
                }
                if (!off && distance > 0)
                {
                    double x = (i - distance) / width;
                    value = Math.Max(value, amplitude * Math.Exp(-x * x));
                }
                curve[i] = (byte)Clamp((int)value, 0, 255);
            }
            return curve;
        }

        /// <summary>
        /// Curve for the low nibble of the packet byte: 2 digital (255 above the threshold),
        /// 3 teach reference (zeros before the first teach-in), 4 difference to the reference,
        /// anything else analog.
        /// </summary>
        byte[] Curve(int s32Transducer_i, int s32Packet_i)
        {
            byte[] analog = AnalogCurve(s32Transducer_i, s32EchoCycle_g);
            byte[] reference = u8TeachReference_a[s32Transducer_i - 1] ?? new byte[ECHO_LENGTH_C];
            int threshold = Threshold(s32Transducer_i);
            byte[] curve = new byte[ECHO_LENGTH_C];
            for (int i = 0; i < ECHO_LENGTH_C; i++)
            {
                switch (s32Packet_i & 0x0F)
                {
                    case 2:
                        curve[i] = (byte)(analog[i] >= threshold ? 255 : 0);
                        break;
                    case 3:
                        curve[i] = reference[i];
                        break;
                    case 4:
                        curve[i] = (byte)Math.Abs(analog[i] - reference[i]);
                        break;
                    default:
                        curve[i] = analog[i];
                        break;
                }
            }
            return curve;
        }

        /// <summary>
        /// Order 26 data: 4 blocks of 276 bytes (W1 #1, W2 #1, W1 #2, W2 #2). Block bytes
        /// 0..249 are the curve, 250..251 unused, 252..275 the value field V: V[0] threshold,
        /// V[1] gain, V[2] sensitivity, V[3] intensity, V[4]/V[5] and V[14]/V[15] the W1/W2
        /// distances (both value-field generations), V[7]*256+V[8] = °C*10+400.
        /// </summary>
        internal byte[] BuildEchoBlocks(int s32Packet_i)
        {
            byte[] data = new byte[4 * 276];
            for (int block = 0; block < 4; block++)
            {
                int w = block % 2 + 1;
                s32EchoCycle_g++;
                Array.Copy(Curve(w, s32Packet_i), 0, data, block * 276, ECHO_LENGTH_C);
                int v = block * 276 + 252;
                int timer = s32Temperature_g * 10 + 400;
                data[v + 0] = (byte)Threshold(w);
                data[v + 1] = (byte)Gain(w);
                data[v + 2] = (byte)Parameter(w, 20);
                data[v + 3] = (byte)Intensity(w);
                data[v + 4] = (byte)MeasuredDistance(1);
                data[v + 5] = (byte)MeasuredDistance(2);
                data[v + 7] = (byte)(timer >> 8);
                data[v + 8] = (byte)(timer & 0xFF);
                data[v + 14] = (byte)MeasuredDistance(1);
                data[v + 15] = (byte)MeasuredDistance(2);
            }
            return data;
        }

        /// <summary>Order 30 stream: one measurement = ECHO_LENGTH_C raw pairs (W1 sample, W2 sample).</summary>
        internal byte[] BuildStreamMeasurement()
        {
            s32EchoCycle_g++;
            byte[] w1 = AnalogCurve(1, s32EchoCycle_g);
            byte[] w2 = AnalogCurve(2, s32EchoCycle_g);
            byte[] data = new byte[2 * ECHO_LENGTH_C];
            for (int i = 0; i < ECHO_LENGTH_C; i++)
            {
                data[2 * i] = w1[i];
                data[2 * i + 1] = w2[i];
            }
            return data;
        }

        /// <summary>
        /// One byte of order 29 (sel: bit 7 µC2, bits 6..4 memory space; PROTOCOL.md 5.23 and the
        /// addresses in spec.md). XData 0x0FA0 (µC1) / 0x02E8 (µC2), 24 bytes: [0] test echo,
        /// [1] transmit voltage, [2] ring-down time, [3] gain, [4] sensitivity, [5] near field,
        /// [6] measured distance, [7] threshold. µC1 XData 0x0F98 temperature + 32, 0x0F9A / µC2 0x02E6
        /// distance seen during the check, 0x0F9C substatus (bit 2 while teaching), 0x0F9E / µC2
        /// 0x02E4 transducer error flags (none). µC1 code 0xC000 + 64 k: history entry k (the
        /// parameter block of the k-th write, oldest first; 0xFF past the last). Everything else
        /// is a fixed pattern of the address.
        /// </summary>
        internal int MemoryByte(int s32Sel_i, int s32Address_i)
        {
            bool uc2 = (s32Sel_i & 0x80) != 0;
            int space = (s32Sel_i >> 4) & 7;
            int w = uc2 ? 2 : 1;
            int seen;
            if (space == 3)
            {
                int block = s32Address_i - (uc2 ? 0x02E8 : 0x0FA0);
                if (block >= 0 && block < 24)
                {
                    int[] values = new int[]
                    {
                        TestEcho(w), s32TransmitVoltage_a[Intensity(w) - 1], 8, Gain(w), Parameter(w, 20),
                        Parameter(w, 21), MeasuredDistance(w), Threshold(w)
                    };
                    return block < values.Length ? values[block] : 0;
                }
                int flashAddress = uc2 ? 0 : s32Address_i;
                if (uc2 && s32Address_i == 0x02E6)
                {
                    flashAddress = 0x0F9A;
                }
                switch (flashAddress)
                {
                    case 0x0F98:
                        return s32Temperature_g + 32;
                    case 0x0F9A:
                        CheckProgress(uc2 ? myCheckStart_W2_g : myCheckStart_W1_g, Parameter(w, 16), out seen);
                        return seen;
                    case 0x0F9C:
                        return bTeaching_g ? 0x04 : 0x00;
                    case 0x0F9E:
                    case 0x0F9F:
                        return 0;
                }
                if (uc2 && (s32Address_i == 0x02E4 || s32Address_i == 0x02E5))
                {
                    return 0;
                }
            }
            if (space == 4 && !uc2 && s32Address_i >= HISTORY_BASE_C && s32Address_i < HISTORY_BASE_C + 64 * HISTORY_ENTRIES_C)
            {
                int entry = (s32Address_i - HISTORY_BASE_C) / 64;
                return entry < myHistory_g.Count ? myHistory_g[entry][(s32Address_i - HISTORY_BASE_C) % 64] : 0xFF;
            }
            return ((s32Address_i * 13) ^ (s32Address_i >> 8) ^ s32Sel_i) & 0xFF;
        }

        static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}

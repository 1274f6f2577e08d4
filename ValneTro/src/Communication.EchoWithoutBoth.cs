/*
 * Repeatedly requests echo data for one address over the serial port and plots it until
 * s32BreakupWhileFlag_g becomes nonzero. Each pass sends order 26 and the packet byte, then reads
 * two length bytes at the current rate. It then switches the port to 921600 baud, writes a wake
 * byte and reads four blocks in a fixed order: table 1 with its config part, table 2 with its
 * config part, then both again. Only the second round reaches the charts and labels; the first
 * round is read just to keep the stream aligned. The baud rate and read timeout are restored
 * before returning.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System;
using System.Linq;
using System.Threading;

namespace ValneTro
{
    public partial class Communication
    {
        /// <summary>
        /// Runs entirely on the UI thread, pumping messages with Application.DoEvents while it
        /// waits. The loop only starts if s32BreakupWhileFlag_g is 0 on entry. On return the flag
        /// is always 1, because any other end value is replaced by 1 after the error dialog.
        /// parentForm_i must be a mainForm, because the error path casts it to read s32language_g.
        /// </summary>
        internal void getPermanentEchoWithoutBoth(Form parentForm_i, Chart chartW1_i, Chart chartW2_i, int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i)
        {
            // Single byte written right after the switch to 921600 baud, before any payload is
            // read.
            byte[] WakeChar = { 0xFF }; //bytes
            // Receives every config part from index 0. A table length n below 21 makes 276 - n
            // larger than these 255 bytes, so Read throws and the catch sets flag 2.
            byte[] actualConfig = new byte[255];
            // Resized to the first length byte, so the chart gets exactly as many points as
            // reported.
            byte[] signalStrengthTable = new byte[255];
            // Resized to the second length byte, for the same reason as signalStrengthTable.
            byte[] signalStrengthTableL = new byte[255];
            // Saved so the original rate can be put back after the fast transfer, whether it
            // succeeds or throws.
            int baudrate = actualCOMport_g.BaudRate;

            // Number of config bytes that follow table 1. With table length n this is 276 - n, so
            // a table plus its config part is always 276 bytes. For example, n = 240 gives 36.
            int ActualConfStart = 0;
            // Shift for the level byte shown in W1distanceLabel_i. With n = 240 it is 12, so the
            // label reads actualConfig[26]. Since 266 - n < 276 - n, that index is always inside
            // the part just read.
            int signalStrengthTableStart = 0;
            // Same 276 - n rule, using the second length byte for the config part that follows
            // table 2.
            int ActualConfStartL = 0;
            // Shift for the level byte of the second label. The label reads index 267 - n, which
            // always falls inside the 276 - n bytes read for that part.
            int signalStrengthTableStartL = 0;

            // Element [0] is the length of table 1 and element [1] the length of table 2; both
            // offsets above are derived from them.
            int[] receivedBytes = new int[2];
            // Counts consecutive failed sendOrderToUSIS calls. Each failure waits about 500 ms, so
            // 50 failures in a row (about 25 s) end the loop with flag 4. It is reset to 50 after
            // every successful length read.
            int timeOut = 50;
            // Bytes received so far for the current block; it is reset before every read loop.
            int length = 0;

            // Restored after both branches, so the longer timeout applies only inside this method.
            int actualReadTimeout = actualCOMport_g.ReadTimeout;
            // -1 is SerialPort.InfiniteTimeout and is left as it is. Any finite timeout below 2000
            // ms is raised, so each Read call may wait up to 2 s before throwing TimeoutException.
            if (actualCOMport_g.ReadTimeout < 2000 && actualCOMport_g.ReadTimeout != -1)
            {
                actualCOMport_g.ReadTimeout = 2000; //change readTimeout to 2000 ms
            }
            // The low four bits of s32packets_i choose the chart series; the serial exchange is
            // the same in both branches. For example, 0x21 & 15 = 1 plots into Series[0], while
            // 0x12 & 15 = 2 plots into Series[1].
            if ((s32packets_i & 15) != 1)
            {
                // Each pass performs one full request. Inside the loop the flag is set only to 2,
                // 3 or 4, all of which end it with the error dialog. An end value of 1 ends it
                // without the dialog.
                while (s32BreakupWhileFlag_g == 0)
                {
                    // A nonzero result is not fatal: the else branch waits and retries, using up
                    // the timeOut budget.
                    if (sendOrderToUSIS(26, s32Addr_i) == 0)
                    {
                        // If the packet byte cannot be sent, the loop ends at once with flag 3 and
                        // no retry.
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            // Any exception from the reads, the baud change or the chart binding
                            // lands in the catch, including TimeoutException from Read.
                            try
                            {
                                //request Signal Strength table
                                receivedBytes = readBytesFromComPort(2); //read length of response

                                // This must come after the two length bytes: those are read at the
                                // original rate, and everything after them at 921600.
                                actualCOMport_g.BaudRate = 921600; //change BaudRate to 921600
                                actualCOMport_g.Write(WakeChar, 0, 1); //probužovací byte
                                // A completed length read counts as a working link, so the retry
                                // budget starts over.
                                timeOut = 50;

                                //vypocet velikosti dat na prectení
                                ActualConfStart = 276 - receivedBytes[0];
                                // Kept separate from ActualConfStart because it is the label index
                                // shift, not a byte count. It is 24 less than ActualConfStart for
                                // any n.
                                signalStrengthTableStart = 252 - receivedBytes[0];
                                ActualConfStartL = 276 - receivedBytes[1];
                                signalStrengthTableStartL = 252 - receivedBytes[1];

                                ///prizpusobeni dat na ocekavane velikosti
                                if (signalStrengthTable.Length != receivedBytes[0]) { Array.Resize(ref signalStrengthTable, receivedBytes[0]); }
                                // Buffers are resized only when a length changes, so they keep
                                // their size between passes. A length of 0 leaves an empty array,
                                // and the matching read loop does nothing.
                                if (signalStrengthTableL.Length != receivedBytes[1]) { Array.Resize(ref signalStrengthTableL, receivedBytes[1]); }

                                ///prectení 1. Signal Strength packetu
                                length = 0;
                                // SerialPort.Read may return fewer bytes than requested. The loop
                                // therefore asks for the remainder at offset length until the
                                // table is full.
                                while (length < receivedBytes[0])
                                {
                                    // Lets the window repaint and handle input between partial
                                    // reads, since the whole exchange blocks the UI thread.
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }

                                //read first part of level actualconfig
                                length = 0;
                                // The first config part for table 1 overwrites actualConfig from
                                // index 0. Its contents from this first round are never displayed.
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }


                                //read signal strength table of balise 2
                                length = 0;
                                // First copy of table 2. It is not charted and is overwritten by
                                // the second copy below.
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }

                                //read last part of level actualconfig
                                length = 0;
                                // This part also writes from index 0 of the same buffer, replacing
                                // the table 1 config part just read.
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //prectení 2. Signal Strength packetu
                                length = 0;
                                // Second copy of table 1, which is the one bound to chartW1_i
                                // right after this loop.
                                while (length < receivedBytes[0])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }

                                //send table to chart
                                chartW1_i.Series[1].Points.DataBindY(signalStrengthTable.ToArray());

                                //read first part of level actualconfig
                                length = 0;
                                // The config part is read again so the label takes its level byte
                                // from the second round.
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }

                                //display value of set level
                                W1distanceLabel_i.Text = Convert.ToString(actualConfig[14 + signalStrengthTableStart]);

                                //read signal strength table of balise 2
                                length = 0;
                                // Second copy of table 2, bound to chartW2_i after the loop.
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }

                                //send table to chart
                                chartW2_i.Series[1].Points.DataBindY(signalStrengthTableL.ToArray());

                                //read last part of level actualconfig
                                length = 0;
                                // Last block of the response. The level byte for the second label
                                // is at 15 + signalStrengthTableStartL within it.
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //display value of set level of balise 2
                                W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                                // The rate goes back only after all four blocks have arrived, so
                                // the next pass sends its order at the original rate.
                                actualCOMport_g.BaudRate = baudrate; //change back BaudRate
                            }
                            catch
                            {
                                // Ends the loop. The nested try puts the baud rate back, and its
                                // empty catch stops a failing port from throwing out of this
                                // method.
                                s32BreakupWhileFlag_g = 2;///config data error
                                try
                                {
                                    actualCOMport_g.BaudRate = baudrate;
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            // The baud rate was never changed on this path, so nothing needs
                            // restoring.
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else
                    {
                        // Only failed orders use up the budget: starting from 50, it reaches 0 on
                        // the 50th consecutive failure.
                        timeOut--;

                        // Waits about 500 ms in five 100 ms steps, handling UI messages between
                        // them so the form stays usable during the retry delay.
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
                        // An exact comparison is enough, because timeOut drops by one per failure
                        // and the loop stops as soon as it reaches 0.
                        if (timeOut == 0)
                        {
                            s32BreakupWhileFlag_g = 4;///preteceni casu cekani na databype z rs232
                        }
                    }
                }
            }
            else
            {
                // Same exchange as the branch above; only the chart series index differs.
                while (s32BreakupWhileFlag_g == 0)
                {
                    if (sendOrderToUSIS(26, s32Addr_i) == 0)
                    {
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            try
                            {
                                //request Signal Strength table
                                receivedBytes = readBytesFromComPort(2); //read length of response

                                // As above, the two length bytes are read at the original rate and
                                // everything after this line at 921600.
                                actualCOMport_g.BaudRate = 921600; //change BaudRate to 921600
                                actualCOMport_g.Write(WakeChar, 0, 1); //probužovací byte
                                timeOut = 50;

                                //vypocet velikosti dat na prectení
                                ActualConfStart = 276 - receivedBytes[0];
                                signalStrengthTableStart = 252 - receivedBytes[0];
                                ActualConfStartL = 276 - receivedBytes[1];
                                signalStrengthTableStartL = 252 - receivedBytes[1];

                                ///prizpusobeni dat na ocekavane velikosti
                                if (signalStrengthTable.Length != receivedBytes[0]) { Array.Resize(ref signalStrengthTable, receivedBytes[0]); }
                                if (signalStrengthTableL.Length != receivedBytes[1]) { Array.Resize(ref signalStrengthTableL, receivedBytes[1]); }

                                ///prectení 1. Signal Strength packetu
                                length = 0;
                                while (length < receivedBytes[0])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }

                                //read first part of level actualconfig
                                length = 0;
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }


                                //read signal strength table of balise 2
                                length = 0;
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }

                                //read last part of level actualconfig
                                length = 0;
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //prectení 2. Signal Strength packetu
                                length = 0;
                                while (length < receivedBytes[0])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }

                                //send table to chart
                                chartW1_i.Series[0].Points.DataBindY(signalStrengthTable.ToArray());

                                //read first part of level actualconfig
                                length = 0;
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }

                                //display value of set level
                                W1distanceLabel_i.Text = Convert.ToString(actualConfig[14 + signalStrengthTableStart]);

                                //read signal strength table of balise 2
                                length = 0;
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }

                                //send table to chart
                                chartW2_i.Series[0].Points.DataBindY(signalStrengthTableL.ToArray());

                                //read last part of level actualconfig
                                length = 0;
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //display value of set level of balise 2
                                W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                                actualCOMport_g.BaudRate = baudrate; //change back BaudRate
                            }
                            catch
                            {
                                // Same handling as the other branch: flag 2, then a best-effort
                                // baud restore.
                                s32BreakupWhileFlag_g = 2;///config data error
                                try
                                {
                                    actualCOMport_g.BaudRate = baudrate;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else
                    {
                        // Same retry budget as above, reset after each successful length read.
                        timeOut--;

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
                        if (timeOut == 0)
                        {
                            s32BreakupWhileFlag_g = 4;///preteceni casu cekani na databype z rs232
                        }
                    }
                }
            }
            // Restored for both branches and for every reason the loop ended.
            actualCOMport_g.ReadTimeout = actualReadTimeout;
            // Only 1 counts as a normal stop. Flags 2, 3 or 4, or any nonzero value set before the
            // call, lead to the echo error dialog.
            if (s32BreakupWhileFlag_g != 1)
            {///pokud nenastala chyba o propojeni
                // parentForm_i is cast to mainForm to get the message language, so any other form
                // type throws InvalidCastException here.
                Error.ShowError(((mainForm)(parentForm_i)).s32language_g, -1, Error.ECHO_ERROR_C, parentForm_i, "Error");
                // Leaves the flag at 1 on every return, so a new call needs it set back to 0
                // first.
                s32BreakupWhileFlag_g = 1;
            }

        }
    }
}

/*
 * Repeatedly requests echo data for one address over the serial port and plots it until
 * s32BreakupWhileFlag_g becomes nonzero. It uses the same order, length bytes, 921600-baud switch
 * and four-block response order as getPermanentEchoWithoutBoth. Unlike that method, table 2 and
 * its level are displayed from the first round as well as the second, while the first copy of
 * table 1 is still only read and dropped. The low nibble of s32packets_i chooses which chart
 * series receive the data. The baud rate and read timeout are restored on exit, and the error
 * dialog appears unless the flag ends at 1.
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
        /// Blocks the UI thread while it loops and only starts if the flag is 0. On return
        /// s32BreakupWhileFlag_g is always 1. parentForm_i must be a mainForm, because the error
        /// path casts it.
        /// </summary>
        internal void getPermanentEchoWithoutPaket1(Form parentForm_i, Chart chartW1_i, Chart chartW2_i, int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i)
        {
            // Written once per pass, immediately after switching to 921600 baud.
            byte[] WakeChar = { 0xFF }; //bytes
            // Reused for all four config parts, each written from index 0. A table length below 21
            // needs more than these 255 bytes, so Read throws and the catch sets flag 2.
            byte[] actualConfig = new byte[255];
            // Sized to the first length byte before the reads, so each chart binding gets exactly
            // that many points.
            byte[] signalStrengthTable = new byte[255];
            // Sized to the second length byte. It is charted twice per pass in this method.
            byte[] signalStrengthTableL = new byte[255];
            // The original rate, put back after every pass and in the catch.
            int baudrate = actualCOMport_g.BaudRate;

            // Config bytes after table 1: 276 - n, so a table plus its config always totals 276
            // bytes. For example, n = 200 gives 76.
            int ActualConfStart = 0;
            // The W1 label reads actualConfig[14 + 252 - n]. With n = 200 that is index 66, inside
            // the 76 bytes read, and 266 - n < 276 - n keeps it inside for any n.
            int signalStrengthTableStart = 0;
            // Config bytes after table 2, computed from the second length byte by the same 276 - n
            // rule.
            int ActualConfStartL = 0;
            // The W2 label reads index 267 - n, which always lies inside the 276 - n bytes read
            // for that part.
            int signalStrengthTableStartL = 0;

            // Element [0] is the table 1 length and element [1] the table 2 length, as read before
            // the baud change.
            int[] receivedBytes = new int[2];
            // Retry budget for failed orders: 50 attempts about 500 ms apart (about 25 s) before
            // flag 4. It is refilled after each successful length read.
            int timeOut = 50;

            // Bytes gathered so far for the block being read, set to 0 before each loop.
            int length = 0;

            // The caller's timeout, restored after the loop whatever the outcome.
            int actualReadTimeout = actualCOMport_g.ReadTimeout;
            // A finite timeout under 2000 ms is raised to 2000, while -1 (infinite) is left alone.
            // A Read that gets no data within that time throws, and the pass ends with flag 2.
            if (actualCOMport_g.ReadTimeout < 2000 && actualCOMport_g.ReadTimeout != -1)
            {
                actualCOMport_g.ReadTimeout = 2000; //change readTimeout to 2000 ms
            }
            // The low four bits of s32packets_i select the series. A value of 1 makes both rounds
            // bind Series[0], so the second round replaces the first. Any other value, such as
            // 0x12 & 15 = 2, sends the second round to Series[1] instead.
            if ((s32packets_i & 15) != 1)
            {
                // Loops until the flag becomes nonzero. Errors here set 2, 3 or 4, and 1 is the
                // only value that ends it without the error dialog.
                while (s32BreakupWhileFlag_g == 0)
                {
                    // A failed order does not stop the loop; it leads to the wait-and-retry branch
                    // below.
                    if (sendOrderToUSIS(26, s32Addr_i) == 0)
                    {
                        // If the packet byte fails, the loop stops immediately with flag 3.
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            // Everything from the length read to the baud restore is inside one
                            // try, so a timeout or a bad length at any step yields flag 2.
                            try
                            {
                                //request Signal Strength table
                                receivedBytes = readBytesFromComPort(2); //read length of response

                                // The two length bytes were taken at the original rate; from here
                                // on the port runs at 921600.
                                actualCOMport_g.BaudRate = 921600; //change BaudRate to 921600
                                // The wake byte always precedes the block reads.
                                actualCOMport_g.Write(WakeChar, 0, 1); //probužovací byte
                                // A successful length read refills the retry budget.
                                timeOut = 50;

                                //vypocet velikosti dat na prectení
                                ActualConfStart = 276 - receivedBytes[0];
                                // The W1 label index shift, 24 less than ActualConfStart for every
                                // n.
                                signalStrengthTableStart = 252 - receivedBytes[0];
                                // Same rule as ActualConfStart, using table 2's length.
                                ActualConfStartL = 276 - receivedBytes[1];
                                // The W2 label index shift, 24 less than ActualConfStartL.
                                signalStrengthTableStartL = 252 - receivedBytes[1];

                                ///prizpusobeni dat na ocekavane velikosti
                                if (signalStrengthTable.Length != receivedBytes[0]) { Array.Resize(ref signalStrengthTable, receivedBytes[0]); }
                                // Resizing happens only when the length changes, so a steady
                                // device keeps the same buffers from pass to pass.
                                if (signalStrengthTableL.Length != receivedBytes[1]) { Array.Resize(ref signalStrengthTableL, receivedBytes[1]); }

                                ///prectení 1. Signal Strength packetu
                                length = 0;
                                // Read can return fewer bytes than requested, so the loop keeps
                                // asking for what is still missing at offset length.
                                while (length < receivedBytes[0])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }

                                //read first part of level actualconfig
                                length = 0;
                                // The first config part is received but nothing from it is
                                // displayed.
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }


                                //read signal strength table of balise 2
                                length = 0;
                                // First copy of table 2. Unlike getPermanentEchoWithoutBoth, this
                                // copy is plotted as soon as it is complete.
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }

                                //vypsat ziskana data NA L
                                chartW2_i.Series[0].Points.DataBindY(signalStrengthTableL.ToArray());

                                //read last part of level actualconfig
                                length = 0;
                                // Table 2 was just bound to chartW2_i.Series[0] in both branches.
                                // In this branch, therefore, Series[0] shows the first round while
                                // Series[1] gets the second round below.
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //display value of set level of balise 2
                                W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                                ///prectení 2. Signal Strength packetu (W1)
                                length = 0;
                                // Second copy of table 1, which is the only copy of it that is
                                // ever charted. The first copy above only moves the stream
                                // forward.
                                while (length < receivedBytes[0])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }
                                //vypsat ziskana data W1
                                chartW1_i.Series[1].Points.DataBindY(signalStrengthTable.ToArray());

                                //read first part of level actualconfig (W1)
                                length = 0;
                                // This config part supplies the W1 label; it is read after table 1
                                // has been charted.
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }

                                //display value of set level
                                W1distanceLabel_i.Text = Convert.ToString(actualConfig[14 + signalStrengthTableStart]);

                                //read signal strength table of balise 2 (W2)
                                length = 0;
                                // Second copy of table 2, plotted into Series[1] of chartW2_i.
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }

                                //vypsat ziskana data NA L
                                chartW2_i.Series[1].Points.DataBindY(signalStrengthTableL.ToArray());

                                //read last part of level actualconfig (W2)
                                length = 0;
                                // Final block of the pass. The W2 label is set from it a second
                                // time, overwriting the first-round value.
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //display value of set level of balise 2
                                W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                                // The rate is restored only after all four blocks, so the next
                                // order goes out at the original rate.
                                actualCOMport_g.BaudRate = baudrate; //change back BaudRate
                            }
                            catch
                            {
                                // Ends the loop with flag 2 and tries to restore the rate. The
                                // empty catch swallows a second failure so the method still
                                // reaches its cleanup.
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
                            // Stops at once with flag 3. The rate was not changed on this path.
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else
                    {
                        // Drops by one per failed order. Starting at 50, the 50th consecutive
                        // failure reaches 0.
                        timeOut--;

                        // About 500 ms of waiting in five 100 ms sleeps, with UI messages handled
                        // between them.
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
                        // An exact test works because timeOut falls by one at a time and the loop
                        // stops when it reaches 0.
                        if (timeOut == 0)
                        {
                            s32BreakupWhileFlag_g = 4;///preteceni casu cekani na databype z rs232
                        }
                    }
                }
            }
            else
            {
                // Same exchange as the branch above, but every chart binding uses Series[0].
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

                                // Baud switch after the length bytes, as in the other branch.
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
                                // First copy of table 1, read and not charted.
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
                                // First copy of table 2. It is bound to chartW2_i.Series[0] right
                                // after this loop and is later replaced by the second copy in the
                                // same series.
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }
                                //vypsat ziskana data
                                chartW2_i.Series[0].Points.DataBindY(signalStrengthTableL.ToArray());

                                //read last part of level actualconfig
                                length = 0;
                                // Config part for table 2. The label set after it is overwritten
                                // by the second round.
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //display value of set level of balise 2
                                W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                                ///prectení 2. Signal Strength packetu
                                length = 0;
                                // Second copy of table 1, charted into Series[0] of chartW1_i.
                                while (length < receivedBytes[0])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                                }
                                //vypsat ziskana data z packetu 1
                                chartW1_i.Series[0].Points.DataBindY(signalStrengthTable.ToArray());

                                //read first part of level actualconfig
                                length = 0;
                                // The config part that supplies the W1 label.
                                while (length < ActualConfStart)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                                }

                                //display value of set level
                                W1distanceLabel_i.Text = Convert.ToString(actualConfig[14 + signalStrengthTableStart]);

                                //read signal strength table of balise 2
                                length = 0;
                                // Second copy of table 2. It rebinds chartW2_i.Series[0],
                                // replacing the first-round points.
                                while (length < receivedBytes[1])
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                                }
                                //vypsat ziskana data
                                chartW2_i.Series[0].Points.DataBindY(signalStrengthTableL.ToArray());

                                //read last part of level actualconfig
                                length = 0;
                                // Final config part. The W2 label is set from it once more.
                                while (length < ActualConfStartL)
                                {
                                    Application.DoEvents();
                                    length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                                }

                                //display value of set level of balise 2
                                W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                                // Restoring the rate here matches the other branch and happens
                                // only when every block arrived.
                                actualCOMport_g.BaudRate = baudrate; //change back BaudRate
                            }
                            catch
                            {
                                // Read or format failure: flag 2, followed by a best-effort baud
                                // restore.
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
                            // The packet byte was not sent; the loop ends with flag 3.
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else
                    {
                        // Same retry budget as in the other branch.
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
            // Restores the caller's read timeout for both branches.
            actualCOMport_g.ReadTimeout = actualReadTimeout;
            // Anything other than 1, including a flag already nonzero on entry, is reported as an
            // echo error.
            if (s32BreakupWhileFlag_g != 1)
            {///pokud nenastala chyba o propojeni
                // parentForm_i must be a mainForm; the cast throws InvalidCastException otherwise.
                Error.ShowError(((mainForm)(parentForm_i)).s32language_g, -1, Error.ECHO_ERROR_C, parentForm_i, "Error");
                // Ensures the flag is 1 when the method returns.
                s32BreakupWhileFlag_g = 1;
            }

        }
    }
}

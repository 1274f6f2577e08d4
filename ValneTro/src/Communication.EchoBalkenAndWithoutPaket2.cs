/*
 * Streams echo data from a serial-port device into two charts and a set of labels until a shared
 * stop flag turns nonzero. Both methods follow the same cycle. They send order 26 to the device
 * address, then send the packet byte, and read two frame lengths at the current baud rate. Next
 * they switch the port to 921600 baud and send one 255 byte, then read four frames, two per chart,
 * each followed by a trailing block that holds the distance byte shown in a label. The loop runs
 * only while s32BreakupWhileFlag_g is 0, so a caller must clear it first. Errors set it to 2 to 5,
 * and on exit the port's read timeout is restored and the flag is left at 1.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace ValneTro
{
    public partial class Communication : IDisposable
    {
        /// <summary>
        /// Communication.cs - getPermanentEchoBalken
        /// </summary>
        internal void getPermanentEchoBalken(int language_i, Form parentForm_i, Chart chartW1_i, Chart chartW2_i, int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i, Label ToleranceLabel_i)
        {

            // u8frameFromReader0 receives the trailing block after every frame and is reused for
            // all four. The two ForBalken arrays are resized to the announced frame lengths so
            // that DataBindY plots exactly one point per frame byte.
            byte[] u8frameFromReader0 = new byte[256];
            byte[] u8frameArrayFromReader0ForBalken = new byte[256];
            byte[] u8frameArrayFromReader1ForBalken = new byte[256];

            // The baud rate is saved because the frames arrive at 921600. It is put back after
            // every round, and also in the catch block, so later commands run at the normal rate.
            int s32actualBaudrate = actualCOMport_g.BaudRate;
            int s32size0;
            int s32number0;
            int s32size1;
            int s32number1;
            int[] s32frameNumber = new int [2];
            // The retry budget comes from s32_numberOfRepetitionsEchoRequests_g. It is reset after
            // each echo whose frame lengths were read, so it counts consecutive unanswered orders
            // rather than the total.
            int s32tryNumberOfEchoRequests = s32_numberOfRepetitionsEchoRequests_g;
            int s32bytes_read;
            // The read timeout is saved here and restored after the loop. Values under 2000 ms are
            // raised to 2000 ms for the frame reads. The value -1 (SerialPort.InfiniteTimeout) is
            // left alone, because raising it would make reads time out where they previously
            // waited forever.
            int s32old_ReadTimeout = actualCOMport_g.ReadTimeout;
            if (actualCOMport_g.ReadTimeout<2000 && actualCOMport_g.ReadTimeout!=-1) 
            {
                actualCOMport_g.ReadTimeout = 2000;
            }
            // The "Balken" series is created only once per chart, checked through chartW1 alone,
            // so repeated calls reuse the same four bars. This relies on chartW2 gaining the
            // series together with chartW1.
            if (chartW1_i.Series.FindByName("Balken")==null)
            {
                chartW1_i.Series.Add("Balken");
                chartW2_i.Series.Add("Balken");

                chartW1_i.Series.FindByName("Balken").ChartType = SeriesChartType.Column;
                chartW2_i.Series.FindByName("Balken").ChartType = SeriesChartType.Column;

                chartW1_i.Series.FindByName("Balken").Color = Color.OliveDrab;
                chartW2_i.Series.FindByName("Balken").Color = Color.OliveDrab;

                // There are four placeholder bars at X 250, 260, 270 and 280. Their Y values are
                // overwritten from the frame bytes on every round; the X positions stay fixed.
                chartW1_i.Series.FindByName("Balken").Points.AddXY(250, 100);
                chartW1_i.Series.FindByName("Balken").Points.AddXY(260, 120);
                chartW1_i.Series.FindByName("Balken").Points.AddXY(270, 130);
                chartW1_i.Series.FindByName("Balken").Points.AddXY(280, 140);
                chartW2_i.Series.FindByName("Balken").Points.AddXY(250, 100);
                chartW2_i.Series.FindByName("Balken").Points.AddXY(260, 120);
                chartW2_i.Series.FindByName("Balken").Points.AddXY(270, 130);
                chartW2_i.Series.FindByName("Balken").Points.AddXY(280, 140);
            }


            // The low four bits of the packet value pick the branch. For example, 0x12 masks to 2
            // and takes this branch, which binds the second frame pair to Series[1]. 0x11 masks to
            // 1 and takes the else branch, which binds both pairs to Series[0].
            if ((s32packets_i & 0xf) != 1)
            {
                // Each iteration is one full echo exchange. Because Application.DoEvents runs
                // inside the loop, UI event handlers can change s32BreakupWhileFlag_g while the
                // loop is running.
                while (s32BreakupWhileFlag_g == 0)
                {
                    // The result 0 means the order was accepted and 4 gets one delayed retry. Any
                    // other value counts as no answer and uses up one unit of the retry budget.
                    int s32EchoOrderResult = this.sendOrderToUSIS(26, s32Addr_i);
                    if (0 == s32EchoOrderResult)
                        if (0 == this.sendByteAndCplToComPort(s32packets_i))
                        {
                            // Echo request -------------------------------------------------------------
                            try
                            {
                                // Two frame lengths are read at the old baud rate: index 0 is for
                                // the W1 frames and index 1 is for the W2 frames. Every size and
                                // offset below is derived from them.
                                s32frameNumber = this.readBytesFromComPort(2);
                                // The port switches to 921600 baud before the 255 byte is written.
                                // That byte is therefore sent at the high rate, which comes before
                                // the frames are read at that rate.
                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.BaseStream.WriteByte((byte)255);

                                s32tryNumberOfEchoRequests = s32_numberOfRepetitionsEchoRequests_g;

                                // The trailing block length is 276 minus the frame length, and the
                                // label offset base is 252 minus the frame length. For a 200-byte
                                // frame, s32size0 is 76 and s32number0 is 52, so the W1 label
                                // reads byte 4 + 52 = 56 of the 76-byte block.
                                s32size0 = 276 - s32frameNumber[0];
                                s32number0 = 252 - s32frameNumber[0];

                                s32size1 = 276 - s32frameNumber[1];
                                s32number1 = 252 - s32frameNumber[1];

                                // Arrays are resized only when the length changes, so consecutive
                                // echoes with the same frame size reuse the existing buffers.
                                if (u8frameArrayFromReader0ForBalken.Length != s32frameNumber[0])
                                {
                                    Array.Resize(ref u8frameArrayFromReader0ForBalken, s32frameNumber[0]);
                                }
                                if (u8frameArrayFromReader1ForBalken.Length != s32frameNumber[1])
                                {
                                    Array.Resize(ref u8frameArrayFromReader1ForBalken, s32frameNumber[1]);
                                }
                                
                                s32bytes_read = 0;
                                // SerialPort.Read can return fewer bytes than requested, so the
                                // loop keeps reading until the whole frame has arrived. If no byte
                                // arrives within ReadTimeout, Read throws, and the catch block
                                // ends the session with flag 2. DoEvents keeps the form responsive
                                // between partial reads.
                                while (s32bytes_read < s32frameNumber[0])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForBalken, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                                }
                                // DataBindY replaces the points of the first W1 series. Each frame
                                // byte becomes one Y value, and its index in the array becomes its
                                // X position.
                                chartW1_i.Series[0].Points.DataBindY(u8frameArrayFromReader0ForBalken);

                                s32bytes_read = 0;
                                // The trailing block is read in full even though only one byte of
                                // it is used. This keeps the stream aligned so that the next read
                                // starts at the next frame.
                                while (s32bytes_read < s32size0)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                                }

                                // The W1 bars sample frame bytes 10, 20, 30 and 40 (0x0A to 0x28).
                                // The frame must be at least 41 bytes long for these indices to
                                // exist.
                                chartW1_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader0ForBalken[0x0A];
                                chartW1_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader0ForBalken[0x14];
                                chartW1_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader0ForBalken[0x1E];
                                chartW1_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader0ForBalken[0x28];

                                // The W1 distance byte is shown as a decimal number. Its position
                                // moves with the frame length through s32number0, as in the worked
                                // example above.
                                W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x04 + s32number0]);

                                // 2nd frame is send frame

                                // 3rd frame
                                s32bytes_read = 0;
                                // The W2 frame uses the second announced length and its own
                                // buffer. It is read the same way as the W1 frame, with a loop
                                // that waits for every byte.
                                while (s32bytes_read < s32frameNumber[1])
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForBalken, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                        }

                        // The first W2 frame replaces the points of chartW2's first series,
                        // matching how the first W1 frame was bound.
                        chartW2_i.Series[0].Points.DataBindY(u8frameArrayFromReader1ForBalken);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32size1)
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                        }

                        // The W2 bars sample frame bytes 50, 60, 70 and 80 (0x32 to 0x50), so the
                        // W2 frame needs at least 81 bytes.
                        chartW2_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader1ForBalken[0x32];
                        chartW2_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader1ForBalken[0x3C];
                        chartW2_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader1ForBalken[0x46];
                        chartW2_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader1ForBalken[0x50];

                        // The W2 distance sits one byte further than the W1 distance. Its index is
                        // 5 + s32number1, so a 200-byte W2 frame reads byte 57 of the trailing
                        // block.
                        W2distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x05 + s32number1]);

                        // 4th frame is send frame

                        s32bytes_read = 0;
                        // The second W1 frame of the same echo is read into the same buffer. The
                        // first W1 frame has already been handed to the chart, so its bytes are
                        // overwritten here.
                        while (s32bytes_read < s32frameNumber[0])
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForBalken, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                        }
                        // In this branch the second W1 frame goes to Series[1], so the chart shows
                        // both W1 frames of one echo side by side. The bars and the label below
                        // show only this second frame.
                        chartW1_i.Series[1].Points.DataBindY(u8frameArrayFromReader0ForBalken);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32size0)
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                        }

                        chartW1_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader0ForBalken[0x0A];
                        chartW1_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader0ForBalken[0x14];
                        chartW1_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader0ForBalken[0x1E];
                        chartW1_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader0ForBalken[0x28];

                        W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x04 + s32number0]);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32frameNumber[1])
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForBalken, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                        }
                        chartW2_i.Series[1].Points.DataBindY(u8frameArrayFromReader1ForBalken);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32size1)
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                        }

                        chartW2_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader1ForBalken[0x32];
                        chartW2_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader1ForBalken[0x3C];
                        chartW2_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader1ForBalken[0x46];
                        chartW2_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader1ForBalken[0x50];

                        W2distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x05 + s32number1]);
                                // The baud rate is restored only after all four frames and their
                                // trailing blocks have been consumed. The next order is then sent
                                // at the normal rate.
                                actualCOMport_g.BaudRate = s32actualBaudrate;
                            }
                            catch
                            {
                                // Any exception ends the loop, whether from a timeout, a port
                                // failure or an index outside a buffer. Restoring the baud rate is
                                // attempted separately, and any failure there is ignored so that
                                // the flag still gets set.
                                s32BreakupWhileFlag_g = 2; // error while transmit or time out
                                try
                                {
                                    actualCOMport_g.BaudRate = s32actualBaudrate;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            // Flag 3 marks a failure to send the packet byte after the order was
                            // accepted. It ends the session without any retry.
                            s32BreakupWhileFlag_g = 3; //error while writting cpl
                        }
                    else if (4 == s32EchoOrderResult)
                    {
                        // Result 4 gets one more attempt after a 20 ms pause. Only a second result
                        // of 4 stops the loop with flag 4; any other second result lets the next
                        // iteration send the order again.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                        if (4 == this.sendOrderToUSIS(26, s32Addr_i))
                        {
                            s32BreakupWhileFlag_g = 4;
                        }

                    }
                    else //no answer
                    {
                        // The remaining retry count is shown in ToleranceLabel_i before the pause.
                        // For example, with a budget of 10, three unanswered orders in a row
                        // display 9, 8 and then 7.
                        s32tryNumberOfEchoRequests--;
                        // The pause is about 500 ms, split into five 100 ms sleeps with DoEvents
                        // between them. This keeps the UI responsive and lets the stop flag change
                        // while the method waits.
                        ToleranceLabel_i.Text = s32tryNumberOfEchoRequests.ToString();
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
                        // When the consecutive-failure count reaches zero, flag 5 stops the loop.
                        if (s32tryNumberOfEchoRequests == 0)
                        {
                            s32BreakupWhileFlag_g = 5;
                        }
                    }
                }
            }
            else
            {
                // This branch runs when the low four bits of the packet value equal 1. It repeats
                // the exchange above, except that both frame pairs are bound to Series[0].
                while (s32BreakupWhileFlag_g == 0)
                {
                    int s32EchoOrderResult = this.sendOrderToUSIS(26, s32Addr_i);
                    if (0 == s32EchoOrderResult)
                        if (0 == this.sendByteAndCplToComPort(s32packets_i))
                        {
                            // Echo request -------------------------------------------------------------
                            try
                            {
                                s32frameNumber = this.readBytesFromComPort(2);
                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.BaseStream.WriteByte((byte)255);

                                s32tryNumberOfEchoRequests = s32_numberOfRepetitionsEchoRequests_g;

                                s32size0 = 276 - s32frameNumber[0];
                                s32number0 = 252 - s32frameNumber[0];

                                s32size1 = 276 - s32frameNumber[1];
                                s32number1 = 252 - s32frameNumber[1];

                                if (u8frameArrayFromReader0ForBalken.Length != s32frameNumber[0])
                                {
                                    Array.Resize(ref u8frameArrayFromReader0ForBalken, s32frameNumber[0]);
                                }
                                if (u8frameArrayFromReader1ForBalken.Length != s32frameNumber[1])
                                {
                                    Array.Resize(ref u8frameArrayFromReader1ForBalken, s32frameNumber[1]);
                                }
                                
                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[0])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForBalken, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                                }
                                chartW1_i.Series[0].Points.DataBindY(u8frameArrayFromReader0ForBalken);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size0)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                                }

                                chartW1_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader0ForBalken[0x0A];
                                chartW1_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader0ForBalken[0x14];
                                chartW1_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader0ForBalken[0x1E];
                                chartW1_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader0ForBalken[0x28];

                                W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x04 + s32number0]);

                                // 2nd frame is send frame

                                // 3rd frame
                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[1])
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForBalken, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                        }

                        chartW2_i.Series[0].Points.DataBindY(u8frameArrayFromReader1ForBalken);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32size1)
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                        }

                        chartW2_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader1ForBalken[0x32];
                        chartW2_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader1ForBalken[0x3C];
                        chartW2_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader1ForBalken[0x46];
                        chartW2_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader1ForBalken[0x50];

                        W2distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x05 + s32number1]);

                        // 4th frame is send frame

                        s32bytes_read = 0;
                        while (s32bytes_read < s32frameNumber[0])
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForBalken, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                        }
                        // In this branch the second W1 frame replaces the first on Series[0]
                        // instead of filling a separate series.
                        chartW1_i.Series[0].Points.DataBindY(u8frameArrayFromReader0ForBalken);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32size0)
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                        }

                        chartW1_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader0ForBalken[0x0A];
                        chartW1_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader0ForBalken[0x14];
                        chartW1_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader0ForBalken[0x1E];
                        chartW1_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader0ForBalken[0x28];

                        W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x04 + s32number0]);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32frameNumber[1])
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForBalken, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                        }
                        // The second W2 frame likewise overwrites Series[0] of chartW2, so each
                        // chart ends the round showing only the last frame.
                        chartW2_i.Series[0].Points.DataBindY(u8frameArrayFromReader1ForBalken);

                        s32bytes_read = 0;
                        while (s32bytes_read < s32size1)
                        {
                            Application.DoEvents();
                            s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                        }

                        chartW2_i.Series.FindByName("Balken").Points[0].YValues[0] = u8frameArrayFromReader1ForBalken[0x32];
                        chartW2_i.Series.FindByName("Balken").Points[1].YValues[0] = u8frameArrayFromReader1ForBalken[0x3C];
                        chartW2_i.Series.FindByName("Balken").Points[2].YValues[0] = u8frameArrayFromReader1ForBalken[0x46];
                        chartW2_i.Series.FindByName("Balken").Points[3].YValues[0] = u8frameArrayFromReader1ForBalken[0x50];

                        W2distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x05 + s32number1]);
                                actualCOMport_g.BaudRate = s32actualBaudrate;
                            }
                            catch
                            {
                                s32BreakupWhileFlag_g = 2; // error while transmit or time out
                                try
                                {
                                    actualCOMport_g.BaudRate = s32actualBaudrate;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            s32BreakupWhileFlag_g = 3; //error while writting cpl
                        }
                    else if (4 == s32EchoOrderResult)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                        if (4 == this.sendOrderToUSIS(26, s32Addr_i))
                        {
                            s32BreakupWhileFlag_g = 4;
                        }

                    }
                    else //no answer
                    {
                        s32tryNumberOfEchoRequests--;
                        ToleranceLabel_i.Text = s32tryNumberOfEchoRequests.ToString();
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
                        if (s32tryNumberOfEchoRequests == 0)
                        {
                            s32BreakupWhileFlag_g = 5;
                        }
                    }
                }
            }

            // The read timeout is restored on every exit path, because every path leaves the loop
            // and reaches this line.
            this.actualCOMport_g.ReadTimeout = s32old_ReadTimeout;
            // A flag of 1 is treated as a normal stop, and any other value shows the echo error.
            // Setting the flag back to 1 means that a caller must set it to 0 again before
            // starting another session.
            if (s32BreakupWhileFlag_g != 1)
            {
                Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
                s32BreakupWhileFlag_g = 1;
            }
        }


        /// <summary>
        /// Communication.cs - getPermanentEchoWithoutPaket2()
        /// </summary>

        internal void getPermanentEchoWithoutPaket2(int language_i, Form parentForm_i, Chart chartW1_i, Chart chartW2_i, int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i)
        {
            // This method runs the same echo cycle without bars or a retry label. u8_x holds the
            // single 255 byte that is written after the switch to 921600 baud.
            byte[] u8_x = { 255 };
            byte[] u8frameFromReader0 = new byte[255];
            byte[] u8frameArrayFromReader0ForW1 = new byte[255];
            byte[] u8frameArrayFromReader1ForW2 = new byte[255];

            int s32actualBaudrate = actualCOMport_g.BaudRate;
            int s32size0;
            int s32number0;
            int s32size1;
            int s32number1;
            int[] s32frameNumber = new int[2];
            // The retry budget here is fixed at 50 consecutive unanswered orders, instead of the
            // configured count used by getPermanentEchoBalken.
            int s32tryNumberOfEchoRequests = 50;
            int s32bytes_read;
            int s32old_ReadTimeout = actualCOMport_g.ReadTimeout;
            // The read timeout gets the same adjustment as in getPermanentEchoBalken: only finite
            // timeouts under 2000 ms are raised.
            if (actualCOMport_g.ReadTimeout < 2000 && actualCOMport_g.ReadTimeout != -1)
            {
                actualCOMport_g.ReadTimeout = 2000;
            }
            // The low-nibble check on s32packets_i selects between binding the second frame pair
            // to Series[1] and binding it to Series[0].
            if ((s32packets_i & 0xf) != 1)
            {
                while (s32BreakupWhileFlag_g == 0)
                {
                    // Only a result of 0 continues the exchange. Every other result, including 4,
                    // falls through to the retry countdown, and there is no separate delayed
                    // retry.
                    if (0 == this.sendOrderToUSIS(26, s32Addr_i))
                        if (0 == this.sendByteAndCplToComPort(s32packets_i))
                        {
                            // Echo request -------------------------------------------------------------
                            try
                            {
                                s32frameNumber = this.readBytesFromComPort(2);
                                // The 255 byte is written through SerialPort.Write, not
                                // BaseStream.WriteByte. In both methods the byte is sent after the
                                // baud rate has been raised.
                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.Write(u8_x, 0, 1);

                                // A successful length read restores the full budget of 50, so only
                                // failures in a row lead to flag 4.
                                s32tryNumberOfEchoRequests = 50;

                                s32size0 = 276 - s32frameNumber[0];
                                s32number0 = 252 - s32frameNumber[0];

                                s32size1 = 276 - s32frameNumber[1];
                                s32number1 = 252 - s32frameNumber[1];

                                if (u8frameArrayFromReader0ForW1.Length != s32frameNumber[0])
                                {
                                    Array.Resize(ref u8frameArrayFromReader0ForW1, s32frameNumber[0]);
                                }
                                if (u8frameArrayFromReader1ForW2.Length != s32frameNumber[1])
                                {
                                    Array.Resize(ref u8frameArrayFromReader1ForW2, s32frameNumber[1]);
                                }

                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[0])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForW1, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                                }
                                chartW1_i.Series[0].Points.DataBindY(u8frameArrayFromReader0ForW1);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size0)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                                }

                                // In this method the W1 distance byte is at 0x0E + s32number0. For
                                // a 200-byte frame, s32number0 is 52 and the index is 66 of the
                                // 76-byte trailing block.
                                W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x0E + s32number0]);

                                // 2nd frame is send frame

                                // 3rd frame
                                s32bytes_read = 0;
                                // The first W2 frame is read but not bound to a chart. Reading it
                                // is still needed to keep the stream aligned, and the next W2 read
                                // overwrites the buffer.
                                while (s32bytes_read < s32frameNumber[1])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForW2, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                                }

                                // No label is updated from the first W2 trailing block; it is read
                                // only to advance the stream to the next frame.
                                s32bytes_read = 0;
                                while (s32bytes_read < s32size1)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                                }

                                // 4th frame is send frame

                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[0])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForW1, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                                }
                                // The second W1 frame fills Series[1] in this branch, leaving the
                                // first W1 frame on Series[0].
                                chartW1_i.Series[1].Points.DataBindY(u8frameArrayFromReader0ForW1);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size0)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                                }

                                // The W1 label is refreshed from the second trailing block, using
                                // the same index formula as before.
                                W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x0E + s32number0]);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[1])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForW2, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                                }
                                // Only the second W2 frame of each echo is charted, and it goes to
                                // Series[1]. Series[0] of chartW2 is not touched in this branch.
                                chartW2_i.Series[1].Points.DataBindY(u8frameArrayFromReader1ForW2);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size1)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                                }

                                // The W2 distance index is 0x0F + s32number1, one byte after the
                                // W1 position. For a 200-byte W2 frame, this reads byte 67.
                                W2distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x0f + s32number1]);
                                actualCOMport_g.BaudRate = s32actualBaudrate;
                            }
                            catch
                            {
                                s32BreakupWhileFlag_g = 2; // error while transmit or time out
                                try
                                {
                                    actualCOMport_g.BaudRate = s32actualBaudrate;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            s32BreakupWhileFlag_g = 3; //error while writting cpl
                        }
                    else //no answer
                    {
                        // No counter is shown here. After 50 pauses of about 500 ms in a row,
                        // roughly 25 seconds, flag 4 ends the loop.
                        s32tryNumberOfEchoRequests--;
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
                        if (s32tryNumberOfEchoRequests == 0)
                        {
                            // In this method flag 4 means the retries ran out, whereas in
                            // getPermanentEchoBalken the same value marks a repeated result of 4.
                            s32BreakupWhileFlag_g = 4;
                        }
                    }
                }
            }
            else
            {
                while (s32BreakupWhileFlag_g == 0)
                {
                    // This is the low-nibble-1 variant of the cycle. Its frame reads match the
                    // branch above, and only the target series differ.
                    if (0 == this.sendOrderToUSIS(26, s32Addr_i))
                        if (0 == this.sendByteAndCplToComPort(s32packets_i))
                        {
                            // Echo request -------------------------------------------------------------
                            try
                            {
                                s32frameNumber = this.readBytesFromComPort(2);
                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.Write(u8_x, 0, 1);

                                s32tryNumberOfEchoRequests = 50;

                                s32size0 = 276 - s32frameNumber[0];
                                s32number0 = 252 - s32frameNumber[0];

                                s32size1 = 276 - s32frameNumber[1];
                                s32number1 = 252 - s32frameNumber[1];

                                if (u8frameArrayFromReader0ForW1.Length != s32frameNumber[0])
                                {
                                    Array.Resize(ref u8frameArrayFromReader0ForW1, s32frameNumber[0]);
                                }
                                if (u8frameArrayFromReader1ForW2.Length != s32frameNumber[1])
                                {
                                    Array.Resize(ref u8frameArrayFromReader1ForW2, s32frameNumber[1]);
                                }

                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[0])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForW1, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                                }
                                chartW1_i.Series[0].Points.DataBindY(u8frameArrayFromReader0ForW1);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size0)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                                }

                                W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x0E + s32number0]);

                                // 2nd frame is send frame

                                // 3rd frame
                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[1])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForW2, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                                }

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size1)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                                }

                                // 4th frame is send frame

                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[0])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader0ForW1, s32bytes_read, s32frameNumber[0] - s32bytes_read);
                                }
                                // Here the second W1 frame overwrites Series[0] instead of filling
                                // Series[1].
                                chartW1_i.Series[0].Points.DataBindY(u8frameArrayFromReader0ForW1);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size0)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size0 - s32bytes_read);
                                }

                                W1distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x0E + s32number0]);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32frameNumber[1])
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameArrayFromReader1ForW2, s32bytes_read, s32frameNumber[1] - s32bytes_read);
                                }
                                // The second W2 frame is bound to Series[0] of chartW2, which is
                                // the only W2 binding in this branch.
                                chartW2_i.Series[0].Points.DataBindY(u8frameArrayFromReader1ForW2);

                                s32bytes_read = 0;
                                while (s32bytes_read < s32size1)
                                {
                                    Application.DoEvents();
                                    s32bytes_read += actualCOMport_g.Read(u8frameFromReader0, s32bytes_read, s32size1 - s32bytes_read);
                                }

                                W2distanceLabel_i.Text = Convert.ToString(u8frameFromReader0[0x0f + s32number1]);
                                actualCOMport_g.BaudRate = s32actualBaudrate;
                            }
                            catch
                            {
                                s32BreakupWhileFlag_g = 2; // error while transmit or time out
                                try
                                {
                                    actualCOMport_g.BaudRate = s32actualBaudrate;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            s32BreakupWhileFlag_g = 3; //error while writting cpl
                        }
                    else //no answer
                    {
                        s32tryNumberOfEchoRequests--;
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
                        if (s32tryNumberOfEchoRequests == 0)
                        {
                            s32BreakupWhileFlag_g = 4;
                        }
                    }
                }
            }

            // The read timeout is restored on every exit from the loop, matching
            // getPermanentEchoBalken.
            this.actualCOMport_g.ReadTimeout = s32old_ReadTimeout;
            if (s32BreakupWhileFlag_g != 1)
            {
                // Any flag other than 1 shows the echo error on parentForm_i, the form passed in
                // by the caller. The flag is then reset to 1, which leaves it in the same state
                // that getPermanentEchoBalken leaves it.
                Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, parentForm_i, "Error");
                s32BreakupWhileFlag_g = 1;
            }
        }
    }
}

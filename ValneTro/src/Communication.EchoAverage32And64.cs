/*
 * Streams echo frames from a device over the shared serial port, smooths each sample with a
 * running average, and plots the result on two charts. Both methods send order 26 and a packet
 * byte, then read a two-byte header holding the W1 and W2 sample counts. They switch the port to
 * 921600 baud, read four blocks (W1, W2, W1, W2) each followed by filler bytes that are dropped,
 * and restore the baud rate. The 32 variant weights old values by 31/32 and the 64 variant by
 * 63/64. Both run until the shared flag s32BreakupWhileFlag_g becomes nonzero, log averages and a
 * temperature to a debug file, and restore port timeouts.
 */
using System;
using System.Linq;
using System.IO.Ports;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace ValneTro
{
    public partial class Communication: System.IDisposable
    {
		//*************************************************************************
		// function getPermanentEcho32Avg
		//*************************************************************************
        internal void getPermanentEcho32Avg(int language_i, Form parentForm_i, Chart chartW1_i, 
			Chart chartW2_i, int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i, Label ToleranceLabel_i)
        {
			// Counts frames down to the next debug-file line. Starting at 41 puts the first line
			// on the 41st frame of the second loop and then one line every 41 frames.
			int Loop3_Counter=41;
            // aux0 receives smoothed W1 bytes and aux1 smoothed W2 bytes for charting. aux2 only
            // takes filler bytes that are read and never used.
            byte[] R_AC_data_aux0_u8Array = new byte[256];
            byte[] R_AC_data_aux1_u8Array = new byte[256];
            byte[] R_AC_data_aux2_u8Array = new byte[256];
			// Kept so that every exit path, including both catch blocks, can drop back from 921600
			// to the rate the header was read at.
			int s32BaudrateOriginal=actualCOMport_g.BaudRate;

			int W1distance_s32=0;
			int W2distance_s32=0;

            // Element 0 holds the W1 sample count from the header and element 1 the W2 count. They
            // size the chart arrays, bound the read loops and divide the sums for the labels.
            int[] U32BUFF1 = new int[2];

			// Retry budget for refused echo orders. It is refilled from the global setting after
			// each good header in the first loop.
			int s32EcoRepetitionsCounter=s32_numberOfRepetitionsEchoRequests_g;
			int s32Loop1_Counter=0, s32Loop2_Counter=0;
            int s32SaveReadTimeout;
            int s32SaveWriteTimeout;

            // The read timeout is raised to at least 10000 ms for the bursts, but an infinite
            // timeout is left unchanged. The saved value is put back after both loops.
            s32SaveReadTimeout = actualCOMport_g.ReadTimeout;
            if ((actualCOMport_g.ReadTimeout < 10000) && (actualCOMport_g.ReadTimeout != SerialPort.InfiniteTimeout))
			{
				actualCOMport_g.ReadTimeout = 10000;			
			}
            // The write timeout is raised the same way and restored at the end.
            s32SaveWriteTimeout = actualCOMport_g.WriteTimeout;
            if ((actualCOMport_g.WriteTimeout < 10000) && (actualCOMport_g.WriteTimeout != SerialPort.InfiniteTimeout))
            {
                actualCOMport_g.WriteTimeout = 10000;
            }


            // One accumulator per block position in a frame. They start at zero and persist across
            // frames for the whole call, which is what makes the average run over time. Each holds
            // about 32 times the shown value, so 255 needs at most 8160.
            int[] group1RadPreavg = new int[256];
            int[] group2RadPreavg = new int[256];
		
			int[] group3RadPreavg = new int[256];
			int[] group4RadPreavg = new int[256];

			// Filler lengths after a W1 block and after a W2 block. Despite its name,
			// Loop2_Counter is a length, not a counter.
			int Loop1_Counter_max=0;
			int Loop2_Counter=0;
			// save temperature calculations
			string tempMeasurementFilename = DateTime.Now.ToString();
			tempMeasurementFilename = tempMeasurementFilename.Replace(@"/", "_");
			tempMeasurementFilename = tempMeasurementFilename.Replace(@".", "_");
			tempMeasurementFilename = tempMeasurementFilename.Replace(@":", "_");
			tempMeasurementFilename = tempMeasurementFilename.Replace(@" ", "___");
			// This writer stays open for the whole call and is closed once at the very end.
			System.IO.StreamWriter file = createTemperatureDebugOutputStream(tempMeasurementFilename);



			// loop until a permanent echo with less than a packets and a break
			// command (key press) or a fatal error occured


			if((s32packets_i&0x0F) !=0x01)
			{
				// Entered only when the low nibble of the packet byte is not 1. For example, 0x22
				// masks to 2 and runs this loop, while 0x21 masks to 1 and skips to the second
				// loop. This loop ends only on a nonzero flag, so once it runs the second loop
				// never starts.
				while(s32BreakupWhileFlag_g==0)
				{

					          
					// Order 26 is sent to the device address. A result of 0 leads to a frame read,
					// 4 gets one retry, and any other value uses up part of the retry budget.
					int s32EchoOrderResult = sendOrderToUSIS(26, s32Addr_i);
					if(s32EchoOrderResult==0)
					{
						// A nonzero result when sending the packet byte ends the loop with code 3,
						// without reading a frame.
						if(sendByteAndCplToComPort(s32packets_i)==0)
						{
							// read header
							try
							{
								// The header is read at the original baud rate, before the switch
								// below.
								U32BUFF1 = readBytesFromComPort(2);

								// increase baud rate
								actualCOMport_g.BaudRate=921600;

								// After the switch to 921600, one 0xFF byte goes out on the base
								// stream. All frame bytes after this point are read at the higher
								// rate.
								actualCOMport_g.BaseStream.WriteByte(255);

                                // A good header refills the retry budget, so only consecutive
                                // refusals count toward code 5.
                                s32EcoRepetitionsCounter = s32_numberOfRepetitionsEchoRequests_g;


                                // Each block plus its filler is 276 bytes on the wire. For
                                // example, a count of 200 leaves 256 - 200 + 20 = 76 filler bytes
                                // to drop.
                                Loop1_Counter_max = (256 - U32BUFF1[0]) + 20;
                                Loop2_Counter = (256 - U32BUFF1[1]) + 20;



								// adjust data array size
                                if (R_AC_data_aux0_u8Array.Length != U32BUFF1[0])
								{
									// Resizing only on a changed count means no new array is
									// allocated in steady state. Array.Resize keeps the old values
									// where the sizes overlap.
									System.Array.Resize(ref R_AC_data_aux0_u8Array, U32BUFF1[0]);
								}
                                if (R_AC_data_aux1_u8Array.Length != U32BUFF1[1])
								{
                                    System.Array.Resize(ref R_AC_data_aux1_u8Array, U32BUFF1[1]);
								}

								// The sum is reset so the label shows this frame's mean, not a
								// running total across frames.
								W1distance_s32=0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                                {
                                    // Running average: acc = floor(acc*31/32) + new byte, shown as
                                    // acc>>5. With a constant sample of 100 and an empty
                                    // accumulator, the first shown value is 100>>5 = 3, rising
                                    // toward 100 over later frames. The floors let it settle at
                                    // the sample or one below; a sample of 1 settles at acc 1 and
                                    // shows 0.
                                    group1RadPreavg[s32Loop2_Counter] = ((group1RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group1RadPreavg[s32Loop2_Counter] >> 5);

									// Summed after the shift, so the mean is taken over the
									// smoothed values that are plotted.
									W1distance_s32=W1distance_s32 + R_AC_data_aux0_u8Array[s32Loop2_Counter];
								}

								// DataBindY replaces the points of series 0 with one point per
								// array element, so the point count equals the header count.
								chartW1_i.Series[0].Points.DataBindY(R_AC_data_aux0_u8Array);
								// Integer mean of the smoothed W1 samples. For example, a count of
								// 200 summing to 20000 shows 100.
								W1distanceLabel_i.Text=System.Convert.ToString(W1distance_s32/U32BUFF1[0]);


                                // Read may return fewer bytes than requested, so the loop adds
                                // each return to the offset and asks for the rest until the filler
                                // length is reached. DoEvents lets the window handle messages
                                // between partial reads.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }

								W2distance_s32=0;
                                // W2 block of the first pass, with the same smoothing as W1 but
                                // its own accumulator.
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                                {
                                    group2RadPreavg[s32Loop2_Counter] = ((group2RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group2RadPreavg[s32Loop2_Counter] >> 5);

									W2distance_s32=W2distance_s32 + R_AC_data_aux1_u8Array[s32Loop2_Counter];
								}
								chartW2_i.Series[0].Points.DataBindY(R_AC_data_aux1_u8Array);
								// Mean of the smoothed W2 samples, computed the same way as the W1
								// label.
								W2distanceLabel_i.Text=System.Convert.ToString(W2distance_s32/U32BUFF1[1]);

                                // Drops the filler after the first W2 block.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }

                                // The second W1 block feeds group3 and is plotted on series 1, so
                                // here the two passes show as separate curves. The labels come
                                // only from the first pass.
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                                {
                                    group3RadPreavg[s32Loop2_Counter] = ((group3RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group3RadPreavg[s32Loop2_Counter] >> 5);
                                }
								// Series 1 of the W1 chart shows the second W1 block.
								chartW1_i.Series[1].Points.DataBindY(R_AC_data_aux0_u8Array);

                                // Drops the filler after the second W1 block.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }

                                // The second W2 block feeds group4. It is charted but not summed.
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                                {
                                    group4RadPreavg[s32Loop2_Counter] = ((group4RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group4RadPreavg[s32Loop2_Counter] >> 5);
                                }
								// Series 1 of the W2 chart shows the second W2 block.
								chartW2_i.Series[1].Points.DataBindY(R_AC_data_aux1_u8Array);


                                // The last filler completes the frame, so the next header read
                                // starts on a frame boundary.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }

								// remember to reset serial port to initial rate
								actualCOMport_g.BaudRate=s32BaudrateOriginal;

							}
							catch 
							{
								// Any exception while reading the header or frame ends the loop
								// with code 2. The baud rate is restored inside its own try
								// because the port itself may be what failed.
								s32BreakupWhileFlag_g=2;//Serial port error
								try
								{
									actualCOMport_g.BaudRate=s32BaudrateOriginal;
								}
								catch {}
							}	
						}
						else 
						{
							// Code 3 ends the loop without touching the baud rate, which is still
							// at the original value here.
							s32BreakupWhileFlag_g=3;//unidentified Serial port error
						}
					}
					else if(s32EchoOrderResult==4)
					{
						// Result 4 waits about 20 ms while the UI keeps running, then resends
						// order 26 once. A second 4 ends with code 4. Any other second result
						// reads no frame, and the next pass sends the order again.
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
						if(sendOrderToUSIS(26, s32Addr_i)==4)
						{
							s32BreakupWhileFlag_g=4;//Serial port error, no response from controller
						}
					}
					else
					{
						// Each other refusal costs one retry and pauses about half a second, split
						// into five 100 ms sleeps with DoEvents between them. With a budget of 3,
						// three refusals without a good header between them end the loop with code
						// 5.
						s32EcoRepetitionsCounter--;
						ToleranceLabel_i.Text=s32EcoRepetitionsCounter.ToString();
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);
						Application.DoEvents();

						if(s32EcoRepetitionsCounter==0) 
						{
							s32BreakupWhileFlag_g=5;//Echo repetions exceeded
						}
					}


					           
				}// end while
			}// end if((s32packets_i&0x0F)!=0x01)
			// Runs when the low nibble is 1. Compared with the first loop, a good header sets the
			// budget to 100 instead of the global value, groups 3 and 4 redraw series 0, and the
			// averages are logged every 41 frames.
			while(s32BreakupWhileFlag_g==0)
			{
				// process R_AC_data_array

                if (sendOrderToUSIS(26, s32Addr_i) == 0)
					{
						if(sendByteAndCplToComPort(s32packets_i)==0)
						{
							// read header
							try
							{
                                U32BUFF1 = readBytesFromComPort(2);

								// increase baud rate
								actualCOMport_g.BaudRate=921600;

								actualCOMport_g.BaseStream.WriteByte(255); 
								// This loop uses a fixed budget of 100 in place of
								// s32_numberOfRepetitionsEchoRequests_g. The first miss still
								// starts from the global value set at entry.
								s32EcoRepetitionsCounter=100;
                                Loop1_Counter_max = (256 - U32BUFF1[0]) + 20;
                                Loop2_Counter = (256 - U32BUFF1[1]) + 20;

                      


								// adjust data array size
                                if (R_AC_data_aux0_u8Array.Length != U32BUFF1[0])
								{
                                    System.Array.Resize(ref R_AC_data_aux0_u8Array, U32BUFF1[0]);
								}
                                if (R_AC_data_aux1_u8Array.Length != U32BUFF1[1])
								{
                                    System.Array.Resize(ref R_AC_data_aux1_u8Array, U32BUFF1[1]);
								}

								// The first-pass W1 sum is reset per frame; it is shown briefly
								// before the second pass replaces it.
								W1distance_s32=0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                                {
                                    group1RadPreavg[s32Loop2_Counter] = ((group1RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group1RadPreavg[s32Loop2_Counter] >> 5);

									W1distance_s32=W1distance_s32 + R_AC_data_aux0_u8Array[s32Loop2_Counter];
								}

								chartW1_i.Series[0].Points.DataBindY(R_AC_data_aux0_u8Array);
								// This label value is overwritten later in the same frame by the
								// group3 mean.
								W1distanceLabel_i.Text=System.Convert.ToString(W1distance_s32/U32BUFF1[0]);
							

                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }

								W2distance_s32=0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                                {
                                    group2RadPreavg[s32Loop2_Counter] = ((group2RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group2RadPreavg[s32Loop2_Counter] >> 5);

									W2distance_s32=W2distance_s32 + R_AC_data_aux1_u8Array[s32Loop2_Counter];
								}
								chartW2_i.Series[0].Points.DataBindY(R_AC_data_aux1_u8Array);
								W2distanceLabel_i.Text=System.Convert.ToString(W2distance_s32/U32BUFF1[1]);



                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }



                                // The second pass resets the sum and redraws series 0 and the
                                // label. What stays on screen after each frame comes from groups 3
                                // and 4.
                                W1distance_s32 = 0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                                {
                                    group3RadPreavg[s32Loop2_Counter] = ((group3RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group3RadPreavg[s32Loop2_Counter] >> 5);

                                    W1distance_s32 = W1distance_s32 + R_AC_data_aux0_u8Array[s32Loop2_Counter];
                                }

                                chartW1_i.Series[0].Points.DataBindY(R_AC_data_aux0_u8Array);
                                // This is the W1 value that the debug file records.
                                W1distanceLabel_i.Text = System.Convert.ToString(W1distance_s32 / U32BUFF1[0]);


                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                                {
                                    Application.DoEvents();
                                }

                                W2distance_s32 = 0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                                {
                                    group4RadPreavg[s32Loop2_Counter] = ((group4RadPreavg[s32Loop2_Counter] * 31) >> 5) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group4RadPreavg[s32Loop2_Counter] >> 5);

                                    W2distance_s32 = W2distance_s32 + R_AC_data_aux1_u8Array[s32Loop2_Counter];
                                }
                                chartW2_i.Series[0].Points.DataBindY(R_AC_data_aux1_u8Array);
                                // This is the W2 value that the debug file records.
                                W2distanceLabel_i.Text = System.Convert.ToString(W2distance_s32 / U32BUFF1[1]);

                                // Drops the last filler of the frame.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                                {
									Application.DoEvents();
                                }

								// remember to reset serial port to initial rate
								actualCOMport_g.BaudRate=s32BaudrateOriginal;
							}
							catch (Exception err)
							{
								// Only this loop shows the exception message, in a dialog that
								// blocks until it is closed. The loop then ends with code 2.
								MessageBox.Show(err.Message);
								s32BreakupWhileFlag_g=2;//Serial port error
								try
								{
									actualCOMport_g.BaudRate=s32BaudrateOriginal;
								}
								catch {}
							}	
							
							
							// Decremented after every frame attempt that got past the packet byte,
							// including one that threw. That attempt still logs a line if it was
							// the 41st.
							Loop3_Counter--;
							if(Loop3_Counter==0)
							{
								Loop3_Counter=41;
								// Writes "W1;W2;temperature" using the label texts, so it records
								// the latest shown means, followed by getTemperatureTempTest for
								// the same address.
								file.WriteLine(W1distanceLabel_i.Text + ";" + W2distanceLabel_i.Text + ";" + getTemperatureTempTest(s32Addr_i));
								
							}
						}
						else 
						{
							// Code 3 ends the loop, and no frame or log line is produced on this
							// pass.
							s32BreakupWhileFlag_g=3;//unidentified Serial port error
						}
					}
					else
					{
						// Same half-second back-off as the first loop, ending with code 5 when the
						// budget reaches zero.
						s32EcoRepetitionsCounter--;
						ToleranceLabel_i.Text=s32EcoRepetitionsCounter.ToString();
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);							
						Application.DoEvents();

						if(s32EcoRepetitionsCounter==0) 
						{	
							s32BreakupWhileFlag_g=5;//Echo repetions exceeded
						}
					}
            }

            
            // Timeouts are restored before the error dialog, so the port settings are already back
            // while it is open.
            actualCOMport_g.ReadTimeout = s32SaveReadTimeout;
            actualCOMport_g.WriteTimeout = s32SaveWriteTimeout;
            // Any stop other than flag 1 shows the echo error; this method sets codes 2 to 5. The
            // flag is then set to 1, so it is always 1 here. Both loops run only while it is 0, so
            // it must be reset before the next call, or that call just creates and closes an empty
            // debug file.
            if (s32BreakupWhileFlag_g != 1)
			{
				Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
				s32BreakupWhileFlag_g=1;
			}

			// close debug file
			file.Close();
		}// end function getPermanentEcho32Avg
		



    

		//*************************************************************************
		// function getPermanentEcho64Avg
		//*************************************************************************
        internal void getPermanentEcho64Avg(int language_i, Form parentForm_i, Chart chartW1_i, Chart chartW2_i,
			int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i, Label ToleranceLabel_i)
		{
            // Same buffers as the 32 variant. The differences are the 63/64 weighting, a 2000 ms
            // read-timeout floor with the write timeout left alone, no retry on result 4, and no
            // dialog on errors.
            byte[] R_AC_data_aux0_u8Array = new byte[256];
            byte[] R_AC_data_aux1_u8Array = new byte[256];
            byte[] R_AC_data_aux2_u8Array = new byte[256];
			int s32BaudrateOriginal=actualCOMport_g.BaudRate;

			int W1distance_s32=0;
			int W2distance_s32=0;

            int[] U32BUFF1 = new int[2];

			int s32EcoRepetitionsCounter=s32_numberOfRepetitionsEchoRequests_g;
			int s32Loop1_Counter=0, s32Loop2_Counter=0;
			// Frame countdown for the debug file, with the same 41-frame spacing as the 32
			// variant.
			int Loop3_Counter=41;
            int s32SaveReadTimeout;
            s32SaveReadTimeout = actualCOMport_g.ReadTimeout;
            // The read timeout is raised to at least 2000 ms unless it is infinite. Only this
            // timeout is saved and restored.
            if ((actualCOMport_g.ReadTimeout < 2000) && (actualCOMport_g.ReadTimeout != SerialPort.InfiniteTimeout))
			{
				actualCOMport_g.ReadTimeout = 2000;			
			}

            

            // Accumulators hold about 64 times the shown value here, so a sample of 255 needs at
            // most 16320.
            int[] group1RadPreavg = new int[256];
            int[] group2RadPreavg = new int[256];

			int[] group3RadPreavg = new int[256];
			int[] group4RadPreavg = new int[256];

			int Loop1_Counter_max=0;
			int Loop2_Counter=0;
			// save temperature calculations
			string tempMeasurementFilename = DateTime.Now.ToString();
			// Builds the debug file name the same way as the 32 variant, using the
			// culture-dependent time text.
			tempMeasurementFilename = tempMeasurementFilename.Replace(@"/", "_");
			tempMeasurementFilename = tempMeasurementFilename.Replace(@".", "_");
			tempMeasurementFilename = tempMeasurementFilename.Replace(@":", "_");
			tempMeasurementFilename = tempMeasurementFilename.Replace(@" ", "___");
			System.IO.StreamWriter file = createTemperatureDebugOutputStream(tempMeasurementFilename);




			// loop until a permanent echo with less than a packets and a break
			// command (key press) or a fatal error occured

            if ((s32packets_i & 0x0F) != 0x01)
            {
                // Runs only for a packet low nibble other than 1, and ends only when the flag
                // becomes nonzero.
                while (s32BreakupWhileFlag_g == 0)
                {
                    // Every nonzero result, 4 included, costs one retry in this variant.
                    if (sendOrderToUSIS(26, s32Addr_i) == 0)
                    {
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            // read header
                            try
                            {
                                // Header with the W1 and W2 counts, read before the baud switch.
                                U32BUFF1 = readBytesFromComPort(2);

                                // increase baud rate
                                actualCOMport_g.BaudRate = 921600;

                                // The 0xFF byte is sent at 921600, after which the frame is read.
                                actualCOMport_g.BaseStream.WriteByte(255);

                                // A good header refills the budget from the global setting.
                                s32EcoRepetitionsCounter = s32_numberOfRepetitionsEchoRequests_g;

                                // Filler lengths follow the same 276-byte block rule as the 32
                                // variant.
                                Loop1_Counter_max = (256 - U32BUFF1[0]) + 20;
                                Loop2_Counter = (256 - U32BUFF1[1]) + 20;

                                // adjust data array size
                                if (R_AC_data_aux0_u8Array.Length != U32BUFF1[0])
                                {
                                    System.Array.Resize(ref R_AC_data_aux0_u8Array, U32BUFF1[0]);
                                }
                                if (R_AC_data_aux1_u8Array.Length != U32BUFF1[1])
                                {
                                    System.Array.Resize(ref R_AC_data_aux1_u8Array, U32BUFF1[1]);
                                }


                                W1distance_s32 = 0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                                {
                                    // Weight 63/64. A constant sample of 100 from zero first shows
                                    // 100>>6 = 1 and settles more slowly than the 32 variant, with
                                    // stronger smoothing.
                                    group1RadPreavg[s32Loop2_Counter] = ((group1RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group1RadPreavg[s32Loop2_Counter] >> 6);

                                    W1distance_s32 = W1distance_s32 + R_AC_data_aux0_u8Array[s32Loop2_Counter];
                                }

                                chartW1_i.Series[0].Points.DataBindY(R_AC_data_aux0_u8Array);
                                // Integer mean of the smoothed W1 samples for this frame.
                                W1distanceLabel_i.Text = System.Convert.ToString(W1distance_s32 / U32BUFF1[0]);

                                // Partial reads are summed until the W1 filler is consumed.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                                {
                                    Application.DoEvents();
                                }

                                W2distance_s32 = 0;
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                                {
                                    // W2 block with the same 63/64 weighting.
                                    group2RadPreavg[s32Loop2_Counter] = ((group2RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group2RadPreavg[s32Loop2_Counter] >> 6);

                                    W2distance_s32 = W2distance_s32 + R_AC_data_aux1_u8Array[s32Loop2_Counter];
                                }
                                chartW2_i.Series[0].Points.DataBindY(R_AC_data_aux1_u8Array);
                                W2distanceLabel_i.Text = System.Convert.ToString(W2distance_s32 / U32BUFF1[1]);


                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                                {
                                    Application.DoEvents();
                                }

                                // In this first loop the second pass again goes to series 1 and
                                // leaves the labels alone.
                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                                {
                                    group3RadPreavg[s32Loop2_Counter] = ((group3RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group3RadPreavg[s32Loop2_Counter] >> 6);
                                }
                                chartW1_i.Series[1].Points.DataBindY(R_AC_data_aux0_u8Array);

                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                                {
                                    Application.DoEvents();
                                }

                                for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                                {
                                    group4RadPreavg[s32Loop2_Counter] = ((group4RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                    R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group4RadPreavg[s32Loop2_Counter] >> 6);
                                }
                                chartW2_i.Series[1].Points.DataBindY(R_AC_data_aux1_u8Array);


                                // The final filler closes the frame.
                                for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                                {
                                    Application.DoEvents();
                                }

                                // remember to reset serial port to initial rate
                                actualCOMport_g.BaudRate = s32BaudrateOriginal;

                            }
                            catch
                            {
                                // Any read exception ends the loop with code 2, without a dialog,
                                // after trying to restore the baud rate.
                                s32BreakupWhileFlag_g = 2;//Serial port error
                                try
                                {
                                    actualCOMport_g.BaudRate = s32BaudrateOriginal;
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            // A failed packet-byte send ends the loop with code 3.
                            s32BreakupWhileFlag_g = 3;//unidentified Serial port error
                        }
                    }
                    else
                    {
                        // Half-second back-off per refusal; the loop ends with code 5 when the
                        // budget hits zero.
                        s32EcoRepetitionsCounter--;
                        ToleranceLabel_i.Text = s32EcoRepetitionsCounter.ToString();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();

                        if (s32EcoRepetitionsCounter == 0)
                        {
                            s32BreakupWhileFlag_g = 5;//Echo repetions exceeded
                        }
                    }



                }// end while
            }// end if((s32packets_i&0x0F)!=0x01)
            // Second loop for a low nibble of 1. It has the same flow as in the 32 variant, apart
            // from the weighting and no dialog on errors.
            while (s32BreakupWhileFlag_g == 0)
			{
				// process R_AC_data_array
				
				
				if(sendOrderToUSIS(26, s32Addr_i)==0)
				{
				
					if(sendByteAndCplToComPort(s32packets_i)==0)
					{
						// read header
						try
						{
                            U32BUFF1 = readBytesFromComPort(2);

							// increase baud rate
							actualCOMport_g.BaudRate=921600;

							actualCOMport_g.BaseStream.WriteByte(255); 
							// Fixed budget of 100 after each good header.
							s32EcoRepetitionsCounter=100;
                            Loop1_Counter_max = (256 - U32BUFF1[0]) + 20;
                            Loop2_Counter = (256 - U32BUFF1[1]) + 20;

							// adjust data array size
                            if (R_AC_data_aux0_u8Array.Length != U32BUFF1[0])
							{
                                System.Array.Resize(ref R_AC_data_aux0_u8Array, U32BUFF1[0]);
							}
                            if (R_AC_data_aux1_u8Array.Length != U32BUFF1[1])
							{
                                System.Array.Resize(ref R_AC_data_aux1_u8Array, U32BUFF1[1]);
							}



							W1distance_s32=0;
                            for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                            {
                                group1RadPreavg[s32Loop2_Counter] = ((group1RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group1RadPreavg[s32Loop2_Counter] >> 6);

								W1distance_s32=W1distance_s32 + R_AC_data_aux0_u8Array[s32Loop2_Counter];
							}

							chartW1_i.Series[0].Points.DataBindY(R_AC_data_aux0_u8Array);
							W1distanceLabel_i.Text=System.Convert.ToString(W1distance_s32/U32BUFF1[0]);


                            for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                            {
								Application.DoEvents();
                            }

							W2distance_s32=0;
                            for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                            {
                                group2RadPreavg[s32Loop2_Counter] = ((group2RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group2RadPreavg[s32Loop2_Counter] >> 6);

								W2distance_s32=W2distance_s32 + R_AC_data_aux1_u8Array[s32Loop2_Counter];
							}
							chartW2_i.Series[0].Points.DataBindY(R_AC_data_aux1_u8Array);
							W2distanceLabel_i.Text=System.Convert.ToString(W2distance_s32/U32BUFF1[1]);



                            for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                            {
								Application.DoEvents();
                            }



                            // The second pass overwrites series 0 and the labels, so the logged
                            // values come from groups 3 and 4.
                            W1distance_s32 = 0;
                            for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[0]; s32Loop2_Counter++)
                            {
                                group3RadPreavg[s32Loop2_Counter] = ((group3RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                R_AC_data_aux0_u8Array[s32Loop2_Counter] = (byte)(group3RadPreavg[s32Loop2_Counter] >> 6);

                                W1distance_s32 = W1distance_s32 + R_AC_data_aux0_u8Array[s32Loop2_Counter];
                            }

                            chartW1_i.Series[0].Points.DataBindY(R_AC_data_aux0_u8Array);
                            W1distanceLabel_i.Text = System.Convert.ToString(W1distance_s32 / U32BUFF1[0]);


                            for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop1_Counter_max; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop1_Counter_max - s32Loop1_Counter))
                            {
                                Application.DoEvents();
                            }

                            W2distance_s32 = 0;
                            for (s32Loop2_Counter = 0; s32Loop2_Counter < U32BUFF1[1]; s32Loop2_Counter++)
                            {
                                group4RadPreavg[s32Loop2_Counter] = ((group4RadPreavg[s32Loop2_Counter] * 63) >> 6) + actualCOMport_g.ReadByte();
                                R_AC_data_aux1_u8Array[s32Loop2_Counter] = (byte)(group4RadPreavg[s32Loop2_Counter] >> 6);

                                W2distance_s32 = W2distance_s32 + R_AC_data_aux1_u8Array[s32Loop2_Counter];
                            }
                            chartW2_i.Series[0].Points.DataBindY(R_AC_data_aux1_u8Array);
                            W2distanceLabel_i.Text = System.Convert.ToString(W2distance_s32 / U32BUFF1[1]);

                            for (s32Loop1_Counter = 0; s32Loop1_Counter < Loop2_Counter; s32Loop1_Counter += actualCOMport_g.Read(R_AC_data_aux2_u8Array, s32Loop1_Counter, Loop2_Counter - s32Loop1_Counter))
                            {
                                Application.DoEvents();
                            }

                            // remember to reset serial port to initial rate
                            actualCOMport_g.BaudRate=s32BaudrateOriginal;
						}
						catch 
						{
							// Code 2 without showing the exception, then an attempt to restore the
							// baud rate.
							s32BreakupWhileFlag_g=2;//Serial port error
							try
							{
								actualCOMport_g.BaudRate=s32BaudrateOriginal;
							}
							catch {}
						}	
						
						// Also counts an attempt that threw, just before the loop exits.
						Loop3_Counter--;
						if(Loop3_Counter==0)
						{
							Loop3_Counter=41;
							// Logs the shown W1 and W2 means and the temperature for the address
							// every 41 frames.
							file.WriteLine(W1distanceLabel_i.Text + ";" + W2distanceLabel_i.Text + ";" + getTemperatureTempTest(s32Addr_i));
								
						}
					}
					else 
					{
						s32BreakupWhileFlag_g=3;//unidentified Serial port error
					}
				}
				else
				{
					s32EcoRepetitionsCounter--;
					ToleranceLabel_i.Text=s32EcoRepetitionsCounter.ToString();
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);							
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);							
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);							
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);							
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);							
					Application.DoEvents();

					if(s32EcoRepetitionsCounter==0) 
					{
						s32BreakupWhileFlag_g=5;//Echo repetions exceeded
					}
				}

            }


            // Only the read timeout was changed, so only it is restored.
            actualCOMport_g.ReadTimeout = s32SaveReadTimeout;

            // Any stop other than flag 1 shows the echo error, then the flag is left at 1, which
            // must be cleared before the loops can run again.
            if (s32BreakupWhileFlag_g != 1)
			{
				Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
				s32BreakupWhileFlag_g=1;
			}
			// close debug file
			file.Close();
		}// end function getPermanentEcho64Avg

    }// end class Communication
}

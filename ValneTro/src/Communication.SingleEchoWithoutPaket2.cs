/*
 * Performs a single echo request for one address and plots the reply, returning 0 on success and
 * -1 otherwise. It sends order 26 and the packet byte, reads two length bytes, switches to 921600
 * baud, writes a wake byte and reads the same four table and config blocks as the permanent
 * readers. It then restores the baud rate and read timeout. With the low nibble of s32packets_i
 * not 1, the two copies of table 1 go to Series[0] and Series[1]; with 1, both go to Series[0],
 * the second replacing the first. s32BreakupWhileFlag_g is not used, and any failure shows the
 * echo error dialog.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System;
using System.Linq;
namespace ValneTro
{
    public partial class Communication
    {
        /// <summary>
        /// Returns -1 with no retry if either send fails, and the baud rate is then untouched.
        /// parentForm_i must be a mainForm, because the error path casts it to read s32language_g.
        /// </summary>
        internal int getSingleEchoWithoutPaket2(Form parentForm_i, Chart chartW1_i, Chart chartW2_i, int s32Addr_i, int s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i)
        {
            // Written right after the switch to 921600 baud.
            byte[] WakeChar = { 0xFF }; //bytes
            // Receives each config part from index 0. A table length below 21 makes a part longer
            // than 255 bytes, so Read throws and the method returns -1.
            byte[] actualConfig = new byte[255];
            // Resized to the first length byte. Both copies of table 1 are read into it, and the
            // second overwrites the first.
            byte[] signalStrengthTable = new byte[255];
            // Resized to the second length byte. Only the second copy read into it is charted.
            byte[] signalStrengthTableL = new byte[255];
            // The original rate, restored on success and attempted again in the catch.
            int baudrate = actualCOMport_g.BaudRate;

            // Config bytes after table 1, 276 - n, making each table plus its config 276 bytes.
            // For example, n = 250 gives 26.
            int ActualConfStart = 0;
            // With n = 250 the W1 label reads actualConfig[16], inside the 26 bytes read. 266 - n
            // < 276 - n holds for any n.
            int signalStrengthTableStart = 0;
            // Config bytes after table 2, from the second length byte.
            int ActualConfStartL = 0;
            // The W2 label reads index 267 - n, always below the 276 - n bytes read for that part.
            int signalStrengthTableStartL = 0;
            // Element [0] is table 1's length and element [1] table 2's, read at the original
            // rate.
            int[] receivedBytes = new int[2];
            // Running byte count for the current block.
            int length = 0;
            // Starts at -1 and is set to 0 only after the last block is read and the rate
            // restored. Any early exit or exception therefore reports failure.
            int error = -1;

            // Restored before returning, whatever the result.
            int actualReadTimeout = actualCOMport_g.ReadTimeout;
            // A finite timeout under 2000 ms is raised to 2000, while -1 (infinite) is kept. A
            // Read that gets nothing within that time throws, and the method returns -1.
            if (actualCOMport_g.ReadTimeout < 2000 && actualCOMport_g.ReadTimeout != -1)
            {
                actualCOMport_g.ReadTimeout = 2000; //change readTimeout to 2000 ms
            }

            // The low four bits of s32packets_i decide whether the second round goes to Series[1]
            // (not 1) or replaces Series[0] (1).
            if ((s32packets_i & 15) != 1)
            {
                // A failed order goes straight to the error dialog, without the waiting and
                // retries used by the permanent readers.
                if (sendOrderToUSIS(26, s32Addr_i) == 0)
                {
                    // If the packet byte is not sent, the dialog is shown and -1 is returned.
                    if (sendByteAndCplToComPort(s32packets_i) == 0)
                    {
                        // Any exception from this point leaves error at -1.
                        try
                        {
                            //request Signal Strength table
                            receivedBytes = readBytesFromComPort(2); //read length of response

                            // Must follow the two length bytes; the rest of the reply is read at
                            // this rate.
                            actualCOMport_g.BaudRate = 921600; //change BaudRate to 921600
                            actualCOMport_g.Write(WakeChar, 0, 1); //probužovací byte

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
                            // Read may return only part of the request, so the loop keeps
                            // requesting the remainder until the table is complete.
                            while (length < receivedBytes[0])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                            }
                            //vypsat ziskana data z packetu 1
                            chartW1_i.Series[0].Points.DataBindY(signalStrengthTable.ToArray());

                            //read first part of level actualconfig
                            length = 0;
                            // The first config part sets the W1 label once; the second round sets
                            // it again.
                            while (length < ActualConfStart)
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                            }

                            //display value of set level
                            W1distanceLabel_i.Text = Convert.ToString(actualConfig[14 + signalStrengthTableStart]);

                            //read signal strength table of balise 2
                            length = 0;
                            // First copy of table 2; this method never plots it.
                            while (length < receivedBytes[1])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                            }

                            //read  last part of level actualconfig
                            length = 0;
                            // Config part for the first table 2. None of its contents is
                            // displayed.
                            while (length < ActualConfStartL)
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                            }

                            ///prectení 2. Signal Strength packetu
                            length = 0;
                            // The second copy of table 1 overwrites the first in the same buffer,
                            // then goes to Series[1], leaving the first copy in Series[0].
                            while (length < receivedBytes[0])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                            }
                            //vypsat ziskana data
                            chartW1_i.Series[1].Points.DataBindY(signalStrengthTable.ToArray());

                            //read first part of level actualconfig
                            length = 0;
                            // The W1 label is set again from this config part.
                            while (length < ActualConfStart)
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(actualConfig, length, ActualConfStart - length);
                            }

                            //display value of set level
                            W1distanceLabel_i.Text = Convert.ToString(actualConfig[14 + signalStrengthTableStart]);

                            //read signal strength table of balise 2
                            length = 0;
                            // The second copy of table 2 is the one charted, in Series[1] of
                            // chartW2_i.
                            while (length < receivedBytes[1])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                            }
                            //vypsat ziskana data
                            chartW2_i.Series[1].Points.DataBindY(signalStrengthTableL.ToArray());

                            //read  last part of level actualconfig
                            length = 0;
                            // Final block. The W2 label is set only from this part.
                            while (length < ActualConfStartL)
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                            }
                            //display value of set level of balise 2
                            W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                            // The rate is restored before error is cleared, so a failure here
                            // still reports -1.
                            actualCOMport_g.BaudRate = baudrate; //change back BaudRate

                            // Reached only when every block arrived and the rate change-back
                            // succeeded.
                            error = 0;
                        }
                        catch
                        {
                            // No flag is set here. The nested try only makes a best-effort baud
                            // restore, and its empty catch keeps the method from throwing.
                            try
                            {
                                actualCOMport_g.BaudRate = baudrate;

                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            else
            {
                // Same exchange as the branch above, with every chart binding using Series[0].
                if (sendOrderToUSIS(26, s32Addr_i) == 0)
                {
                    if (sendByteAndCplToComPort(s32packets_i) == 0)
                    {
                        try
                        {
                            //request Signal Strength table
                            receivedBytes = readBytesFromComPort(2); //read length of response

                            // Baud switch after the length bytes, as in the first branch.
                            actualCOMport_g.BaudRate = 921600; //change BaudRate to 921600
                            actualCOMport_g.Write(WakeChar, 0, 1); //probužovací byte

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
                            // First copy of table 1, plotted at once into Series[0].
                            while (length < receivedBytes[0])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                            }
                            //vypsat ziskana data z packetu 1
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

                            //read last part of level actualconfig
                            length = 0;
                            // Config part for the first copy of table 2, which is not charted.
                            while (length < ActualConfStartL)
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                            }

                            ///prectení 2. Signal Strength packetu
                            length = 0;
                            // Second copy of table 1. It rebinds Series[0], replacing the points
                            // plotted above.
                            while (length < receivedBytes[0])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTable, length, receivedBytes[0] - length);
                            }
                            //vypsat ziskana data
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
                            // Second copy of table 2; it is the only one charted in this branch.
                            while (length < receivedBytes[1])
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(signalStrengthTableL, length, receivedBytes[1] - length);
                            }

                            //vypsat ziskana data
                            chartW2_i.Series[0].Points.DataBindY(signalStrengthTableL.ToArray());

                            //read last part of level actualconfig
                            length = 0;
                            // Final config part, which supplies the W2 label.
                            while (length < ActualConfStartL)
                            {
                                Application.DoEvents();
                                length += actualCOMport_g.Read(actualConfig, length, ActualConfStartL - length);
                            }
                            //display value of set level of balise 2
                            W2distanceLabel_i.Text = Convert.ToString(actualConfig[15 + signalStrengthTableStartL]);

                            actualCOMport_g.BaudRate = baudrate; //change back BaudRate

                            // Success is marked only after the rate is restored.
                            error = 0;
                        }
                        catch
                        {
                            // The rate restore is attempted again, and error stays -1.
                            try
                            {
                                actualCOMport_g.BaudRate = baudrate;
                            }
                            catch { }
                        }
                    }
                }
            }
            // Restores the caller's read timeout for both branches and every outcome.
            actualCOMport_g.ReadTimeout = actualReadTimeout;
            // -1 covers failed sends, short or late reads and binding errors alike, so the return
            // value does not tell them apart.
            if (error != 0)///pokud neprobehlo cteni v poradku
            {
                // parentForm_i must be a mainForm; the cast throws InvalidCastException otherwise.
                Error.ShowError(((mainForm)(parentForm_i)).s32language_g, -1, Error.ECHO_ERROR_C, parentForm_i, "Error");
            }
            // 0 means all four blocks were read and displayed; -1 means the dialog was already
            // shown.
            return error;
        }
    }
}

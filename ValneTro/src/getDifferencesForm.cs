/*
 * Plots one value per record of a binary capture stream and lets the user send the parent
 * GET_SAMPLES_SAME_TIME window to a chosen record. The stream starts with a selection byte and a
 * sample-count byte, followed by records of two bytes per sample. myUpdate reduces each record's
 * byte pairs to a difference or a sum, averaged or not as the combo box says, and sets the Y axis
 * minimum to the lowest value. Double-clicking the chart, the navigation buttons and the keys all
 * act through the parent, which shares its current-record text box with this form.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace ValneTro
{
    public partial class getDifferencesForm : Form
    {
        /// <summary>
        /// Number of samples per record, read from byte 1 of the stream. A record is this many byte
        /// pairs long.
        /// </summary>
        private int s32CurrentAnzahlSamples_g = -1;
        private Stream CurrentOpenedFile_g;
        private GET_SAMPLES_SAME_TIME myParentForm_g;
        /// <summary>
        /// Selection code from byte 0 of the stream. The values 52, 53 and 54 limit how many bytes
        /// of each record are summed, and it is passed on to loadCurve.
        /// </summary>
        int s32CurrentAuswahl_g = -1;

        public getDifferencesForm(Stream CurrentOpenedFile_i, GET_SAMPLES_SAME_TIME myParentForm_i)
        {
            // With a null stream the constructor does nothing, so no controls are created and no
            // handlers are attached.
            if (CurrentOpenedFile_i != null)
            {
                InitializeComponent();
                chart1.ChartAreas[0].CursorX.LineWidth = 2;

                IntegraltypCombobox.SelectedIndex = 0;
                // myUpdate sets myParentForm_g, so it must run before the key handlers below
                // subscribe to the parent's methods through that field.
                myUpdate(CurrentOpenedFile_i, myParentForm_i);

                chart1.DoubleClick += new EventHandler(chart1_DoubleClick);

                this.FormClosed += new FormClosedEventHandler(this.getDifferencesForm_FormClosed);
                this.KeyDown += new KeyEventHandler(myParentForm_g.GET_SAMPLES_SAME_TIME_KeyDown);
                this.KeyUp += new KeyEventHandler(myParentForm_g.GET_SAMPLES_SAME_TIME_KeyUp);
                // This handler is attached after SelectedIndex has been set to 0, so that initial
                // selection does not start a second myUpdate.
                IntegraltypCombobox.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            }
        }

        public void myUpdate( Stream CurrentOpenedFile_i, GET_SAMPLES_SAME_TIME myParentForm_i )
        {
            myParentForm_g = myParentForm_i;
            CurrentOpenedFile_g = CurrentOpenedFile_i;

            // Rewinding to the start lets this method run again on the same stream whenever the
            // combo box selection changes.
            CurrentOpenedFile_g.Position = 0;
            s32CurrentAuswahl_g = CurrentOpenedFile_g.ReadByte();
            s32CurrentAnzahlSamples_g = CurrentOpenedFile_g.ReadByte();

            // Record count = (length - 2) / (2 x samples). For example, a 122-byte stream with 20
            // samples holds 120 / 40 = 3 records. A sample-count byte of 0 makes this division
            // throw DivideByZeroException.
            long s32Samples = CurrentOpenedFile_i.Length - 2;
            s32Samples /= s32CurrentAnzahlSamples_g * 2;

            int sum = 0;
            byte[] u8StreamContent = new byte[s32CurrentAnzahlSamples_g * 2];
            int s32read = -1;
            double minimalerIntegralWert = 128520; // initialer Wert größer als aller max Werte
            int i = 0;

            long currentPosition = 0;
            chart1.Series[0].Points.Clear();
            // Combo indices 0 and 1 take the absolute difference of each byte pair. Indices 2 and
            // 3 take the sum of each pair.
            if (IntegraltypCombobox.SelectedIndex < 2)
            {
                for (currentPosition = 0; currentPosition < s32Samples; currentPosition++)
                {
                    sum = 0;

                    // Record k starts at offset 2 + k x 2 x samples, right after the two header
                    // bytes.
                    CurrentOpenedFile_g.Position = 2 + currentPosition * 2 * s32CurrentAnzahlSamples_g;
                    s32read = CurrentOpenedFile_g.Read(u8StreamContent, 0, s32CurrentAnzahlSamples_g * 2);
                    if (s32CurrentAuswahl_g == 54)
                    {
                        // For selection 54 only the first quarter of the bytes read is used. For
                        // 100 bytes read, i runs over 0 to 24, which is 13 pairs.
                        for (i = 0; i < s32read / 4; i += 2)
                        {
                            sum += Math.Abs(u8StreamContent[i] - u8StreamContent[i + 1]);
                        }
                    }
                    else if (s32CurrentAuswahl_g == 53)
                    {
                        // Selection 53 always uses the first 24 pairs and selection 52 the first
                        // 4, whatever the sample count. With fewer samples than that, the indexing
                        // goes past the end of the buffer.
                        for (i = 0; i < 48; i += 2)
                        {
                            sum += Math.Abs(u8StreamContent[i] - u8StreamContent[i + 1]);
                        }
                    }
                    else if (s32CurrentAuswahl_g == 52)
                    {
                        for (i = 0; i < 8; i += 2)
                        {
                            sum += Math.Abs(u8StreamContent[i] - u8StreamContent[i + 1]);
                        }
                    }
                    else
                    {
                        // In the general case every pair that was read counts. The loop stops at
                        // the first even i that is not below s32read, so i / 2 afterwards equals
                        // the number of pairs.
                        for (i = 0; i < s32read; i += 2)
                        {
                            sum += Math.Abs(u8StreamContent[i] - u8StreamContent[i + 1]);
                        }
                    }

                    if (IntegraltypCombobox.SelectedIndex == 0)
                    {
                        chart1.Series[0].Points.AddXY(currentPosition, sum);

                        if (sum < minimalerIntegralWert)
                            minimalerIntegralWert = sum;
                    }
                    else
                    {
                        // The average divides by i / 2, the value left by the loop. For selection
                        // 52, i ends at 8, so the sum is divided by 4.
                        chart1.Series[0].Points.AddXY(currentPosition, (double)sum / (double)(i / 2));

                        if ((double)sum / (double)(i / 2) < minimalerIntegralWert)
                            minimalerIntegralWert = (double)sum / (double)(i / 2);
                    }
                }
            }
            else
            {
                // This branch mirrors the one above, with the pair's sum in place of its absolute
                // difference.
                for (currentPosition = 0; currentPosition < s32Samples; currentPosition++)
                {
                    sum = 0;

                    CurrentOpenedFile_g.Position = 2 + currentPosition * 2 * s32CurrentAnzahlSamples_g;
                    s32read = CurrentOpenedFile_g.Read(u8StreamContent, 0, s32CurrentAnzahlSamples_g * 2);
                    if (s32CurrentAuswahl_g == 54)
                    {
                        for (i = 0; i < s32read / 4; i += 2)
                        {
                            sum += (int)(u8StreamContent[i] + u8StreamContent[i + 1]);
                        }
                    }
                    else if (s32CurrentAuswahl_g == 53)
                    {
                        for (i = 0; i < 48; i += 2)
                        {
                            sum += (int)(u8StreamContent[i] + u8StreamContent[i + 1]);
                        }
                    }
                    else if (s32CurrentAuswahl_g == 52)
                    {
                        for (i = 0; i < 8; i += 2)
                        {
                            sum += (int)(u8StreamContent[i] + u8StreamContent[i + 1]);
                        }
                    }
                    else
                    {
                        for (i = 0; i < s32read; i += 2)
                        {
                            sum += (int)(u8StreamContent[i] + u8StreamContent[i + 1]);
                        }
                    }

                    if (IntegraltypCombobox.SelectedIndex == 2)
                    {
                        chart1.Series[0].Points.AddXY(currentPosition, sum);

                        if (sum < minimalerIntegralWert)
                            minimalerIntegralWert = sum;
                    }
                    else
                    {
                        chart1.Series[0].Points.AddXY(currentPosition, (double)sum / (double)(i / 2));

                        if ((double)sum / (double)(i / 2) < minimalerIntegralWert)
                            minimalerIntegralWert = (double)sum / (double)(i / 2);
                    }
                }
            }

            // Setting the axis minimum to the smallest plotted value stops the chart from starting
            // at zero. With no records, the minimum stays at its initial value.
            chart1.ChartAreas[0].AxisY.Minimum = minimalerIntegralWert;
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#.##";
            // This puts the cursor on the record the parent currently shows. The parent's text box
            // must hold an integer, otherwise Convert.ToInt32 throws.
            chart1.ChartAreas[0].CursorX.Position = Convert.ToInt32(myParentForm_g.actualDataSetTextBox.Text);
        }

        private void getDifferencesForm_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Clearing the parent's reference lets it tell that this form has been closed.
            myParentForm_g.myGetDifferencesForm = null;
        }

        /// <summary>
        /// The record under the cursor is loaded in the parent. Only when loadCurve returns 0 is
        /// the parent's text box changed to that record number.
        /// </summary>
        private void chart1_DoubleClick( object sender_i, EventArgs e_i )
        {
            if (chart1.ChartAreas[0].CursorX.Position != -1)
            {
                if( myParentForm_g.loadCurve( (long)chart1.ChartAreas[0].CursorX.Position, s32CurrentAnzahlSamples_g, s32CurrentAuswahl_g) == 0)
                {
                    myParentForm_g.actualDataSetTextBox.Text = Convert.ToString((long)chart1.ChartAreas[0].CursorX.Position);
                }
            }
        }

        private void doubleLeftButton_Click(object sender, EventArgs e)
        {
            // Each navigation button forwards to the parent's handler of the same name, using a
            // new sender and new arguments, so the stepping logic stays in the parent.
            myParentForm_g.doubleLeftButton_Click(new Object(), new EventArgs());
        }

        private void leftButton_Click(object sender, EventArgs e)
        {
            myParentForm_g.leftButton_Click(new Object(), new EventArgs());
        }

        private void rightButton_Click(object sender, EventArgs e)
        {
            myParentForm_g.rightButton_Click(new Object(), new EventArgs());
        }

        private void doubleRightButton_Click(object sender, EventArgs e)
        {
            myParentForm_g.doubleRightButton_Click(new Object(), new EventArgs());
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the calculation type recomputes the whole chart from the stored stream and
            // parent.
            myUpdate(CurrentOpenedFile_g, myParentForm_g);
        }
    }
}

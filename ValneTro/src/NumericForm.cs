/*
 * Shows one curve from a byte stream as numbered text columns and keeps them in step with the
 * chart on a parent form. myUpdate reads a two-byte header (a mode byte and a sample count), seeks
 * to the requested curve, and fills a row-number column plus uC1 and uC2 columns from alternating
 * bytes; mode 54 adds two more columns. Double-clicking a row re-renders through selectLine,
 * colors that row red in every column and moves the parent chart's X cursor. Scrolling the
 * row-number column drags the value columns along. Navigation buttons and keys are handed on to
 * the parent form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValneTro
{
    public partial class NumericForm : Form
    {
        /// <summary>
        /// Kept so that the hex/decimal switch and selectLine can render the same curve again;
        /// myUpdate rewinds it every time, so its position on entry does not matter.
        /// </summary>
        private Stream CurrentOpenedFile;

        /// <summary>
        /// Parent whose chart cursor, navigation and key handlers and myNumericForm field this form
        /// uses.
        /// </summary>
        private GET_SAMPLES_SAME_TIME myParentForm_g;

        /// <summary>
        /// Header byte 1, the samples per curve (0..255 when read); one curve takes twice this many
        /// bytes.
        /// </summary>
        private int s32CurrentAnzahlSamples_g = -1;

        /// <summary>
        /// Header byte 0, which picks the layout: 52 gives 4 rows, 53 gives 24 rows, 54 gives
        /// count/4 rows plus two extra columns, and any other value gives one row per sample.
        /// </summary>
        private int s32CurrentAuswahl_g = -1;

        private long longCurrentCurve_g = -1;

        /// <summary>
        /// Last vertical position of the row-number column, -1 until it is first scrolled; myUpdate
        /// restores it after a format switch.
        /// </summary>
        private int lastScrollPosition = -1;

        public NumericForm(Stream CurrentOpenedFile_i, GET_SAMPLES_SAME_TIME myParentForm_i, long longNumberOfCurve_i)
        {
            InitializeComponent();

            myParentForm_g = myParentForm_i;

            // Set before SelectedIndexChanged is attached below, so this assignment cannot call
            // myUpdate while CurrentOpenedFile is still null.
            hexDecCombobox.SelectedIndex = 0;

            myUpdate(CurrentOpenedFile_i, longNumberOfCurve_i, false);

            SamplesCountRTB.ScrollTo(0);
            uC1RTB.ScrollTo(0);
            uC2RTB.ScrollTo(0);
            uc1RTBMehrfachscan.ScrollTo(0);
            uc2RTBMehrfachscan.ScrollTo(0);

            // KeyPreview, set in the designer, lets these parent handlers see key presses even
            // when a text box has focus.
            this.KeyDown += new KeyEventHandler(myParentForm_g.GET_SAMPLES_SAME_TIME_KeyDown);
            this.KeyUp += new KeyEventHandler(myParentForm_g.GET_SAMPLES_SAME_TIME_KeyUp);

            hexDecCombobox.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);

            SamplesCountRTB.VScroll += new System.EventHandler(SamplesCountRTB_VScroll);

            SamplesCountRTB.DoubleClick += new EventHandler(SamplesCountRTB_Click);
            uC1RTB.DoubleClick += new EventHandler(uC1RTB_Click);
            uc1RTBMehrfachscan.DoubleClick += new EventHandler(uc1RTBMehrfachscan_Click);
            uC2RTB.DoubleClick += new EventHandler(uC2RTB_Click);
            uc2RTBMehrfachscan.DoubleClick += new EventHandler(uc2RTBMehrfachscan_Click);

            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NumericForm_FormClosed);
        }

        /// <summary>
        /// The line index comes from the caret the double-click left behind. The chart cursor is
        /// 1-based, and in mode 54 each row covers four samples, so index 2 becomes 2*4+1 = 9; in
        /// other modes index 2 becomes 3.
        /// </summary>
        private void SamplesCountRTB_Click(object sender, EventArgs e)
        {
            int charIndex = SamplesCountRTB.SelectionStart;
            int lineIndex = SamplesCountRTB.GetLineFromCharIndex(charIndex);

            selectLine(lineIndex);

            if (s32CurrentAuswahl_g == 54)
                lineIndex *= 4;

            myParentForm_g.chart1.ChartAreas[0].CursorX.Position = lineIndex + 1;
        }

        /// <summary>
        /// Same as SamplesCountRTB_Click; every column has one line per row, so the line index
        /// names the same row in each column.
        /// </summary>
        private void uC1RTB_Click(object sender, EventArgs e)
        {
            int charIndex = uC1RTB.SelectionStart;
            int lineIndex = uC1RTB.GetLineFromCharIndex(charIndex);

            selectLine(lineIndex);

            if (s32CurrentAuswahl_g == 54)
                lineIndex *= 4;
            myParentForm_g.chart1.ChartAreas[0].CursorX.Position = lineIndex + 1;
        }

        private void uc1RTBMehrfachscan_Click(object sender, EventArgs e)
        {
            int charIndex = uc1RTBMehrfachscan.SelectionStart;
            int lineIndex = uc1RTBMehrfachscan.GetLineFromCharIndex(charIndex);

            selectLine(lineIndex);

            if (s32CurrentAuswahl_g == 54)
                lineIndex *= 4;
            myParentForm_g.chart1.ChartAreas[0].CursorX.Position = lineIndex + 1;
        }

        private void uC2RTB_Click(object sender, EventArgs e)
        {
            int charIndex = uC2RTB.SelectionStart;
            int lineIndex = uC2RTB.GetLineFromCharIndex(charIndex);

            selectLine(lineIndex);

            if (s32CurrentAuswahl_g == 54)
                lineIndex *= 4;
            myParentForm_g.chart1.ChartAreas[0].CursorX.Position = lineIndex + 1;
        }

        private void uc2RTBMehrfachscan_Click(object sender, EventArgs e)
        {
            int charIndex = uc2RTBMehrfachscan.SelectionStart;
            int lineIndex = uc2RTBMehrfachscan.GetLineFromCharIndex(charIndex);

            selectLine(lineIndex);

            if (s32CurrentAuswahl_g == 54)
                lineIndex *= 4;
            myParentForm_g.chart1.ChartAreas[0].CursorX.Position = lineIndex + 1;
        }

        /// <summary>
        /// Only the row-number column has a VScroll handler. Its Y position is copied to the four
        /// value columns and stored for myUpdate to restore.
        /// </summary>
        private void SamplesCountRTB_VScroll(object sender, EventArgs e)
        {
            Point current = SamplesCountRTB.getScrollPos();
            uC1RTB.ScrollTo(current.Y);
            uC2RTB.ScrollTo(current.Y);
            uc1RTBMehrfachscan.ScrollTo(current.Y);
            uc2RTBMehrfachscan.ScrollTo(current.Y);

            lastScrollPosition = current.Y;
        }



        /// <summary>
        /// Renders the current curve again in the chosen format and keeps the scroll position.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            myUpdate(CurrentOpenedFile, longCurrentCurve_g, true);
        }

        /// <summary>
        /// Renders curve longNumberOfCurve from the stream into every column, replacing all text,
        /// so any earlier red highlight is lost.
        /// </summary>
        public void myUpdate(Stream CurrentOpenedFile_i, long longNumberOfCurve, bool bScrollToLastPosition)
        {
            CurrentOpenedFile = CurrentOpenedFile_i;
            CurrentOpenedFile.Position = 0;
            s32CurrentAuswahl_g = CurrentOpenedFile.ReadByte();
            s32CurrentAnzahlSamples_g = CurrentOpenedFile.ReadByte();
            longCurrentCurve_g = longNumberOfCurve;

            // Curves follow the two header bytes back to back. With count 100, curve 3 starts at 2
            // + 3*100*2 = 602.
            CurrentOpenedFile.Position = 0 + 2 + longNumberOfCurve * s32CurrentAnzahlSamples_g * 2;

            Byte[] current_curve = new Byte[s32CurrentAnzahlSamples_g * 2];
            int number_read = -1;

            // Near the end of the stream, Read can return fewer bytes than asked for; number_read
            // then caps the rows rendered below.
            number_read = CurrentOpenedFile.Read(current_curve, 0, 2 * s32CurrentAnzahlSamples_g);

            SamplesCountRTB.Clear();
            int anzahl_iterationen = s32CurrentAnzahlSamples_g;

            // Hide the mode-54 columns and restore the narrow width first, so they do not stay
            // visible after switching to another mode.
            MehrfachscanLabel1.Visible = false;
            MehrfachscanLabel3.Visible = false;
            MehrfachscanLabel4.Visible = false;
            uc1RTBMehrfachscan.Visible = false;
            uc2RTBMehrfachscan.Visible = false;

            this.Width = 345;

            if (s32CurrentAuswahl_g == 53)
            {
                anzahl_iterationen = 24;
            }
            else if (s32CurrentAuswahl_g == 52)
            {
                anzahl_iterationen = 4;
            }
            else if (s32CurrentAuswahl_g == 54)
            {
                anzahl_iterationen = s32CurrentAnzahlSamples_g / 4;

                MehrfachscanLabel1.Visible = true;
                MehrfachscanLabel3.Visible = true;
                MehrfachscanLabel4.Visible = true;
                uc1RTBMehrfachscan.Visible = true;
                uc2RTBMehrfachscan.Visible = true;

                this.Width = 450;
            }
            else
            {
                anzahl_iterationen = s32CurrentAnzahlSamples_g;
            }

            // Row numbers run 1..n, and the last one has no trailing newline, so the column holds
            // exactly n lines.
            for (int i = 1; i < anzahl_iterationen; i++)
            {
                SamplesCountRTB.AppendText(i + "\n");
            }
            SamplesCountRTB.AppendText(anzahl_iterationen + "");

            // From here the count is in bytes, not rows: two bytes per row, or only the bytes
            // actually read. With count 10 and a full read of 20 bytes, 20 ≥ 20 gives 20 bytes,
            // which is 10 rows.
            if (number_read < anzahl_iterationen * 2)
            {
                anzahl_iterationen = number_read;
            }
            else
            {
                anzahl_iterationen *= 2;
            }

            uC1RTB.Clear();
            uC2RTB.Clear();
            uc1RTBMehrfachscan.Clear();
            uc2RTBMehrfachscan.Clear();

            // In mode 54, the main columns take bytes below anzahl_iterationen (count/2), and the
            // extra columns take the same offsets shifted by it. With count 8 there are 2 rows:
            // uC1 gets bytes 0 and 2, uC2 gets 1 and 3, the first extra column gets 4 and 6, and
            // the second gets 5 and 7.
            if (s32CurrentAuswahl_g == 54)
            {

                if (hexDecCombobox.SelectedIndex == 0)
                {
                    for (int i = 0; i < anzahl_iterationen; i += 2)
                    {
                        uC1RTB.AppendText("0x" + current_curve[i].ToString("X2") + "\n");
                        uC2RTB.AppendText("0x" + current_curve[i + 1].ToString("X2") + "\n");

                        // A nonzero value flips the bold style of the box's selection font before
                        // that value is appended.
                        if (current_curve[i + anzahl_iterationen] != 0)
                        {
                            ToggleBold(uc1RTBMehrfachscan);
                        }
                        uc1RTBMehrfachscan.AppendText("0x" + current_curve[i + anzahl_iterationen].ToString("X2") + "\n");

                        if (current_curve[i + 1 + anzahl_iterationen] != 0)
                        {
                            ToggleBold(uc2RTBMehrfachscan);
                        }
                        uc2RTBMehrfachscan.AppendText("0x" + current_curve[i + 1 + anzahl_iterationen].ToString("X2") + "\n");
                    }
                }
                else
                {
                    for (int i = 0; i < anzahl_iterationen; i += 2)
                    {
                        uC1RTB.AppendText(Convert.ToString(current_curve[i]) + "\n");
                        uC2RTB.AppendText(Convert.ToString(current_curve[i + 1]) + "\n");

                        if (current_curve[i + anzahl_iterationen] != 0)
                        {
                            ToggleBold(uc1RTBMehrfachscan);
                        }
                        uc1RTBMehrfachscan.AppendText(Convert.ToString(current_curve[i + anzahl_iterationen]) + "\n");

                        if (current_curve[i + 1 + anzahl_iterationen] != 0)
                        {
                            ToggleBold(uc2RTBMehrfachscan);
                        }
                        uc2RTBMehrfachscan.AppendText(Convert.ToString(current_curve[i + 1 + anzahl_iterationen]) + "\n");
                    }
                }
            }
            else
            {
                if (hexDecCombobox.SelectedIndex == 0)
                {
                    for (int i = 0; i < anzahl_iterationen; i += 2)
                    {
                        uC1RTB.AppendText("0x" + current_curve[i].ToString("X2") + "\n");
                        uC2RTB.AppendText("0x" + current_curve[i + 1].ToString("X2") + "\n");
                    }
                }
                else
                {
                    for (int i = 0; i < anzahl_iterationen; i += 2)
                    {
                        uC1RTB.AppendText(Convert.ToString(current_curve[i]) + "\n");
                        uC2RTB.AppendText(Convert.ToString(current_curve[i + 1]) + "\n");
                    }
                }
            }

            // Restores the stored position in all columns; any exception from ScrollTo is
            // swallowed, so the view simply stays where it is.
            if (bScrollToLastPosition)
            {
                try
                {
                    SamplesCountRTB.ScrollTo(lastScrollPosition);
                    uC1RTB.ScrollTo(lastScrollPosition);
                    uC2RTB.ScrollTo(lastScrollPosition);

                    uc1RTBMehrfachscan.ScrollTo(lastScrollPosition);
                    uc2RTBMehrfachscan.ScrollTo(lastScrollPosition);
                }
                catch { }
            }
        }

        /// <summary>
        /// Clears the parent's reference to this form.
        /// </summary>
        private void NumericForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            myParentForm_g.myNumericForm = null;
        }


        /// <summary>
        /// Each button handler calls the matching parent handler with a fresh sender and args, so
        /// the parent never receives this form or its button as sender.
        /// </summary>
        private void doubleLeftButton_Click(Object sender, EventArgs e)
        {
            myParentForm_g.doubleLeftButton_Click(new Object(), new EventArgs());
        }

        private void leftButton_Click(Object sender, EventArgs e)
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

        /// <summary>
        /// Maps 1 and NumPad1 to the left button and 2 and NumPad2 to the right button.
        /// </summary>
        private void getDifferencesForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
            {
                leftButton_Click(new Object(), new EventArgs());
            }
            else
                if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
            {
                rightButton_Click(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// Switches the selection font between bold and regular at the same family and size.
        /// RichTextBox returns a null SelectionFont when the selection mixes fonts, and then
        /// nothing changes.
        /// </summary>
        private void ToggleBold(RichTextBox rtbox_io)
        {
            if (rtbox_io.SelectionFont != null)
            {
                var currentFont = rtbox_io.SelectionFont;
                var newFontStyle = rtbox_io.SelectionFont.Bold ? FontStyle.Regular : FontStyle.Bold;

                rtbox_io.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
            }
        }

        /// <summary>
        /// The guard uses &gt;, so a line equal to the line count gets past it and is rendered, but
        /// ScrollToLine's own guard then stops the scroll. myUpdate runs first so that only the
        /// newly chosen row ends up red. A line of -1 re-renders without highlighting.
        /// </summary>
        public void selectLine(int s32LineNumber_i)
        {
            if (s32LineNumber_i > SamplesCountRTB.Lines.Count())
            {
                return;
            }

            myUpdate(CurrentOpenedFile, longCurrentCurve_g, false);
            if (s32LineNumber_i != -1)
            {
                highlightLineContaining(SamplesCountRTB, s32LineNumber_i, Color.Red);
                highlightLineContaining(uC1RTB, s32LineNumber_i, Color.Red);
                highlightLineContaining(uC2RTB, s32LineNumber_i, Color.Red);

                if (s32CurrentAuswahl_g == 54)
                {
                    highlightLineContaining(uc1RTBMehrfachscan, s32LineNumber_i, Color.Red);
                    highlightLineContaining(uc2RTBMehrfachscan, s32LineNumber_i, Color.Red);
                }

                ScrollToLine(s32LineNumber_i);
            }
        }

        /// <summary>
        /// Colors from the first character of the line up to the next line's first character. For
        /// the last line GetFirstCharIndexFromLine returns -1, so the text end is used instead. The
        /// selection is collapsed afterwards, and any exception leaves the line uncolored.
        /// </summary>
        private void highlightLineContaining(RichTextBox rtb, int line, Color color)
        {
            try
            {
                int startIdx = rtb.GetFirstCharIndexFromLine(line);
                int fini = rtb.GetFirstCharIndexFromLine(line + 1);
                if (fini < 0) fini = rtb.Text.Length;
                rtb.SelectionStart = startIdx;
                rtb.SelectionLength = fini - startIdx;
                rtb.SelectionColor = color;
                rtb.SelectionLength = 0;
            }
            catch { }

        }

        /// <summary>
        /// Puts the caret at the first match of that line's text found by Find and scrolls only the
        /// row-number column to it. The value columns follow through SamplesCountRTB_VScroll if
        /// that scroll raises VScroll.
        /// </summary>
        private void ScrollToLine(int lineNumber)
        {
            if (lineNumber >= SamplesCountRTB.Lines.Count())
            {
                return;
            }

            SamplesCountRTB.SelectionStart = SamplesCountRTB.Find(SamplesCountRTB.Lines[lineNumber]);
            SamplesCountRTB.ScrollToCaret();
        }

    }
}

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValneTro
{
    /// <summary>
    /// Window of the debug menu "GET_SAMPLES_SAME_CYC" (order 30/31): records samples of both µCs
    /// taken in the same cycle and shows them.
    /// Start runs Communication.getSamplesSameTime on the UI thread (it streams into chart1 and
    /// counts the measurements in actualDataSetTextBox, pumping messages with DoEvents); Stop sets
    /// the abort flag, after which getSamplesSameTime itself sends the stop order 31. The
    /// recording goes to "traceValneTro_&lt;date&gt;.garsaza_sf_tr" in the user's documents folder:
    /// byte 0 selection, byte 1 sample count n, then data sets of n byte pairs (µC1, µC2).
    /// After recording the data sets can be browsed (buttons, keys 1 and 2) and shown as numbers
    /// (NumericForm) or as differences over all data sets (getDifferencesForm).
    /// Constructor: (mainForm parent, Communication comm); the menu handler opens it with
    /// Show(this).
    /// </summary>
    public class GET_SAMPLES_SAME_TIME : Form
    {
        /// <summary>
        /// Number of data sets one "&lt;&lt;" / "&gt;&gt;" step moves.
        /// </summary>
        private const long DOUBLE_STEP_C = 10;

        /// <summary>
        /// Chart with series 0 = µC1 and series 1 = µC2; X is the one-based sample number.
        /// </summary>
        public Chart chart1;
        /// <summary>
        /// During recording the number of finished measurements, afterwards the zero-based index of
        /// the data set shown.
        /// </summary>
        public TextBox actualDataSetTextBox;
        /// <summary>
        /// Open number view or null; the view sets it to null when it closes.
        /// </summary>
        public NumericForm myNumericForm = null;
        /// <summary>
        /// Open differences view or null; the view sets it to null when it closes.
        /// </summary>
        public getDifferencesForm myGetDifferencesForm = null;

        private readonly Communication myCommunication_g;

        /// <summary>
        /// Abort flag passed by reference to getSamplesSameTime.
        /// </summary>
        private bool bAbortFlag_g = false;
        private bool bRecording_g = false;
        private bool bCloseAfterRecording_g = false;
        /// <summary>
        /// True while key 1 or 2 is held: only the chart follows, the views are updated on KeyUp.
        /// </summary>
        private bool bKeyHeld_g = false;

        /// <summary>
        /// The recorded file, opened for reading, or null.
        /// </summary>
        private Stream CurrentOpenedFile_g = null;
        private int s32Auswahl_g = -1;
        private int s32AnzahlSamples_g = -1;
        private long longDataSetCount_g = 0;

        private NumericUpDown auswahlNumericUpDown;
        private TextBox anzahlSamplesTextBox;
        private Button startStopButton;
        private Button doubleLeftButton;
        private Button leftButton;
        private Button rightButton;
        private Button doubleRightButton;
        private Button numericButton;
        private Button differencesButton;
        private Label dataSetCountLabel;
        private Label statusLabel;

        public GET_SAMPLES_SAME_TIME(mainForm parent, Communication comm)
        {
            myCommunication_g = comm;
            InitializeComponent();
            this.Icon = parent.Icon;
            enableNavigation(false);
        }

        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            chart1 = new Chart();
            actualDataSetTextBox = new TextBox();
            auswahlNumericUpDown = new NumericUpDown();
            anzahlSamplesTextBox = new TextBox();
            startStopButton = new Button();
            doubleLeftButton = new Button();
            leftButton = new Button();
            rightButton = new Button();
            doubleRightButton = new Button();
            numericButton = new Button();
            differencesButton = new Button();
            dataSetCountLabel = new Label();
            statusLabel = new Label();
            Label auswahlLabel = new Label();
            Label anzahlSamplesLabel = new Label();
            Label dataSetLabel = new Label();

            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(auswahlNumericUpDown)).BeginInit();
            this.SuspendLayout();

            auswahlLabel.Text = "Auswahl:";
            auswahlLabel.Location = new Point(12, 15);
            auswahlLabel.Size = new Size(60, 20);
            auswahlNumericUpDown.Minimum = 0;
            auswahlNumericUpDown.Maximum = 255;
            auswahlNumericUpDown.Value = 54;
            auswahlNumericUpDown.Location = new Point(75, 12);
            auswahlNumericUpDown.Size = new Size(60, 20);

            startStopButton.Text = "Start";
            startStopButton.Location = new Point(150, 10);
            startStopButton.Size = new Size(90, 23);
            startStopButton.Click += new EventHandler(startStopButton_Click);

            anzahlSamplesLabel.Text = "Samples je Datensatz:";
            anzahlSamplesLabel.Location = new Point(260, 15);
            anzahlSamplesLabel.Size = new Size(125, 20);
            anzahlSamplesTextBox.ReadOnly = true;
            anzahlSamplesTextBox.Location = new Point(388, 12);
            anzahlSamplesTextBox.Size = new Size(50, 20);

            statusLabel.Location = new Point(455, 15);
            statusLabel.Size = new Size(340, 20);
            statusLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            chartArea1.Name = "ChartArea1";
            chartArea1.AxisY.Minimum = 0;
            chartArea1.AxisY.Maximum = 255;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.LineWidth = 2;
            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Legend = "Legend1";
            series1.Name = "µC1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "µC2";
            chart1.Series.Add(series1);
            chart1.Series.Add(series2);
            chart1.Location = new Point(12, 42);
            chart1.Size = new Size(783, 400);
            chart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chart1.Name = "chart1";

            doubleLeftButton.Text = "<<";
            doubleLeftButton.Location = new Point(12, 452);
            doubleLeftButton.Size = new Size(37, 23);
            doubleLeftButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            doubleLeftButton.Click += new EventHandler(doubleLeftButton_Click);
            leftButton.Text = "< 1";
            leftButton.Location = new Point(55, 452);
            leftButton.Size = new Size(37, 23);
            leftButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            leftButton.Click += new EventHandler(leftButton_Click);
            rightButton.Text = "2 >";
            rightButton.Location = new Point(98, 452);
            rightButton.Size = new Size(37, 23);
            rightButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rightButton.Click += new EventHandler(rightButton_Click);
            doubleRightButton.Text = ">>";
            doubleRightButton.Location = new Point(141, 452);
            doubleRightButton.Size = new Size(37, 23);
            doubleRightButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            doubleRightButton.Click += new EventHandler(doubleRightButton_Click);

            dataSetLabel.Text = "Datensatz:";
            dataSetLabel.Location = new Point(192, 457);
            dataSetLabel.Size = new Size(62, 20);
            dataSetLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            actualDataSetTextBox.ReadOnly = true;
            actualDataSetTextBox.Text = "0";
            actualDataSetTextBox.Location = new Point(256, 454);
            actualDataSetTextBox.Size = new Size(70, 20);
            actualDataSetTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            actualDataSetTextBox.TextChanged += new EventHandler(actualDataSetTextBox_TextChanged);
            dataSetCountLabel.Location = new Point(332, 457);
            dataSetCountLabel.Size = new Size(90, 20);
            dataSetCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            numericButton.Text = "Zahlenwerte";
            numericButton.Location = new Point(599, 452);
            numericButton.Size = new Size(95, 23);
            numericButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            numericButton.Click += new EventHandler(numericButton_Click);
            differencesButton.Text = "Differenzen";
            differencesButton.Location = new Point(700, 452);
            differencesButton.Size = new Size(95, 23);
            differencesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            differencesButton.Click += new EventHandler(differencesButton_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(807, 487);
            this.Controls.Add(auswahlLabel);
            this.Controls.Add(auswahlNumericUpDown);
            this.Controls.Add(startStopButton);
            this.Controls.Add(anzahlSamplesLabel);
            this.Controls.Add(anzahlSamplesTextBox);
            this.Controls.Add(statusLabel);
            this.Controls.Add(chart1);
            this.Controls.Add(doubleLeftButton);
            this.Controls.Add(leftButton);
            this.Controls.Add(rightButton);
            this.Controls.Add(doubleRightButton);
            this.Controls.Add(dataSetLabel);
            this.Controls.Add(actualDataSetTextBox);
            this.Controls.Add(dataSetCountLabel);
            this.Controls.Add(numericButton);
            this.Controls.Add(differencesButton);
            this.KeyPreview = true;
            this.MinimumSize = new Size(600, 300);
            this.Text = "GET_SAMPLES_SAME_CYC";
            this.KeyDown += new KeyEventHandler(GET_SAMPLES_SAME_TIME_KeyDown);
            this.KeyUp += new KeyEventHandler(GET_SAMPLES_SAME_TIME_KeyUp);
            this.FormClosing += new FormClosingEventHandler(GET_SAMPLES_SAME_TIME_FormClosing);
            this.FormClosed += new FormClosedEventHandler(GET_SAMPLES_SAME_TIME_FormClosed);

            ((System.ComponentModel.ISupportInitialize)(auswahlNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Start records until Stop is pressed; Stop only sets the abort flag, the running
        /// getSamplesSameTime sees it between two byte pairs and sends the stop order.
        /// </summary>
        private void startStopButton_Click(object sender, EventArgs e)
        {
            if (bRecording_g)
            {
                bAbortFlag_g = true;
                startStopButton.Enabled = false;
                return;
            }
            if (myCommunication_g == null)
            {
                statusLabel.Text = "Keine Verbindung.";
                return;
            }

            // The views show the previous recording and are closed before a new one starts.
            closeRecording();

            bAbortFlag_g = false;
            bRecording_g = true;
            startStopButton.Text = "Stop";
            auswahlNumericUpDown.Enabled = false;
            anzahlSamplesTextBox.Text = "";
            dataSetCountLabel.Text = "";
            statusLabel.Text = "Aufzeichnung läuft ...";
            actualDataSetTextBox.Text = "0";
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();

            string sFile_l = null;
            int s32Result_l = myCommunication_g.getSamplesSameTime((int)auswahlNumericUpDown.Value, ref bAbortFlag_g, getRecordingPath(), ref sFile_l, chart1, actualDataSetTextBox);

            if (s32Result_l == 16)
            {
                // The stream broke off (timeout or port error) without the stop order; it is sent
                // here so the device does not go on streaming.
                myCommunication_g.stopSamplesSameTime();
            }

            bRecording_g = false;
            startStopButton.Text = "Start";
            startStopButton.Enabled = true;
            auswahlNumericUpDown.Enabled = true;

            switch (s32Result_l)
            {
                case 0:
                    statusLabel.Text = "Aufzeichnung beendet.";
                    break;
                case 14:
                    statusLabel.Text = "Stoppbefehl nicht bestätigt (14).";
                    break;
                case 16:
                    statusLabel.Text = "Übertragung abgebrochen (16).";
                    break;
                default:
                    statusLabel.Text = "Start nicht möglich (" + s32Result_l + ").";
                    break;
            }

            if (bCloseAfterRecording_g)
            {
                this.Close();
                return;
            }
            if (sFile_l != null && File.Exists(sFile_l))
            {
                openRecording(sFile_l);
            }
        }

        /// <summary>
        /// Folder handed to getSamplesSameTime, which appends "\traceValneTro_...". On systems
        /// whose separator is not '\' the folder is passed with its own trailing separator, so the
        /// file still lands in it.
        /// </summary>
        private static string getRecordingPath()
        {
            string sPath_l = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (string.IsNullOrEmpty(sPath_l) || !Directory.Exists(sPath_l))
            {
                sPath_l = Path.GetTempPath();
            }
            if (Path.DirectorySeparatorChar != '\\' && !sPath_l.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sPath_l += Path.DirectorySeparatorChar;
            }
            return sPath_l;
        }

        /// <summary>
        /// Opens the recorded file, reads its header and shows data set 0.
        /// </summary>
        private void openRecording(string sFile_i)
        {
            try
            {
                CurrentOpenedFile_g = new FileStream(sFile_i, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception ex)
            {
                statusLabel.Text = ex.Message;
                return;
            }
            this.Text = "GET_SAMPLES_SAME_CYC - " + Path.GetFileName(sFile_i);

            if (CurrentOpenedFile_g.Length < 2)
            {
                statusLabel.Text += " Keine Daten.";
                return;
            }
            CurrentOpenedFile_g.Position = 0;
            s32Auswahl_g = CurrentOpenedFile_g.ReadByte();
            s32AnzahlSamples_g = CurrentOpenedFile_g.ReadByte();
            // A measurement cut off by the stop is not counted.
            longDataSetCount_g = (s32AnzahlSamples_g > 0) ? (CurrentOpenedFile_g.Length - 2) / (2L * s32AnzahlSamples_g) : 0;

            anzahlSamplesTextBox.Text = s32AnzahlSamples_g.ToString();
            dataSetCountLabel.Text = "von " + longDataSetCount_g;
            if (longDataSetCount_g > 0)
            {
                bKeyHeld_g = false;
                if (loadCurve(0, s32AnzahlSamples_g, s32Auswahl_g) == 0)
                {
                    actualDataSetTextBox.Text = "0";
                }
                enableNavigation(true);
            }
            else
            {
                statusLabel.Text += " Keine vollständigen Datensätze.";
            }
        }

        /// <summary>
        /// Closes the views and the file of the previous recording.
        /// </summary>
        private void closeRecording()
        {
            enableNavigation(false);
            if (myNumericForm != null)
            {
                myNumericForm.Close();
                myNumericForm = null;
            }
            if (myGetDifferencesForm != null)
            {
                myGetDifferencesForm.Close();
                myGetDifferencesForm = null;
            }
            if (CurrentOpenedFile_g != null)
            {
                CurrentOpenedFile_g.Close();
                CurrentOpenedFile_g = null;
            }
            s32Auswahl_g = -1;
            s32AnzahlSamples_g = -1;
            longDataSetCount_g = 0;
        }

        private void enableNavigation(bool bEnable_i)
        {
            doubleLeftButton.Enabled = bEnable_i;
            leftButton.Enabled = bEnable_i;
            rightButton.Enabled = bEnable_i;
            doubleRightButton.Enabled = bEnable_i;
            numericButton.Enabled = bEnable_i;
            differencesButton.Enabled = bEnable_i;
        }

        /// <summary>
        /// Shows data set curveIndex of the recorded file in chart1 (series 0 = µC1, series 1 =
        /// µC2, X = sample number from 1). With selection 52 only the first 4 pairs and with 53 the
        /// first 24 pairs are valid and shown, like in the views. Returns 0 on success, 1 without a
        /// recording or with invalid arguments, 2 if the data set is not (completely) in the file.
        /// </summary>
        public int loadCurve(long curveIndex, int sampleCount, int selection)
        {
            if (CurrentOpenedFile_g == null || sampleCount <= 0 || curveIndex < 0)
            {
                return 1;
            }
            long longPosition_l = 2 + curveIndex * sampleCount * 2L;
            if (longPosition_l + 2L * sampleCount > CurrentOpenedFile_g.Length)
            {
                return 2;
            }

            byte[] u8DataSet_l = new byte[2 * sampleCount];
            CurrentOpenedFile_g.Position = longPosition_l;
            int s32Read_l = 0;
            while (s32Read_l < u8DataSet_l.Length)
            {
                int s32Chunk_l = CurrentOpenedFile_g.Read(u8DataSet_l, s32Read_l, u8DataSet_l.Length - s32Read_l);
                if (s32Chunk_l <= 0)
                {
                    return 2;
                }
                s32Read_l += s32Chunk_l;
            }

            int s32Pairs_l = sampleCount;
            if (selection == 52)
            {
                s32Pairs_l = Math.Min(4, sampleCount);
            }
            else if (selection == 53)
            {
                s32Pairs_l = Math.Min(24, sampleCount);
            }

            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
            for (int i = 0; i < s32Pairs_l; i++)
            {
                chart1.Series[0].Points.AddXY(i + 1, u8DataSet_l[2 * i]);
                chart1.Series[1].Points.AddXY(i + 1, u8DataSet_l[2 * i + 1]);
            }
            return 0;
        }

        /// <summary>
        /// Moves by s64Delta_i data sets (limited to the recording) and shows the new one.
        /// </summary>
        private void stepDataSet(long s64Delta_i)
        {
            if (CurrentOpenedFile_g == null || longDataSetCount_g <= 0)
            {
                return;
            }
            long longCurrent_l;
            if (!long.TryParse(actualDataSetTextBox.Text, out longCurrent_l))
            {
                longCurrent_l = 0;
            }
            long longNext_l = Math.Max(0, Math.Min(longDataSetCount_g - 1, longCurrent_l + s64Delta_i));
            if (longNext_l == longCurrent_l)
            {
                return;
            }
            if (loadCurve(longNext_l, s32AnzahlSamples_g, s32Auswahl_g) == 0)
            {
                actualDataSetTextBox.Text = longNext_l.ToString();
            }
        }

        /// <summary>
        /// Brings the open views to the data set in actualDataSetTextBox.
        /// </summary>
        private void updateViews()
        {
            long longCurrent_l;
            if (CurrentOpenedFile_g == null || !long.TryParse(actualDataSetTextBox.Text, out longCurrent_l))
            {
                return;
            }
            if (myNumericForm != null)
            {
                myNumericForm.myUpdate(CurrentOpenedFile_g, longCurrent_l, false);
            }
            if (myGetDifferencesForm != null)
            {
                myGetDifferencesForm.chart1.ChartAreas[0].CursorX.Position = longCurrent_l;
            }
        }

        private void actualDataSetTextBox_TextChanged(object sender, EventArgs e)
        {
            // During recording the box counts measurements; while a step key is held the views
            // wait for KeyUp.
            if (!bRecording_g && !bKeyHeld_g)
            {
                updateViews();
            }
        }

        public void doubleLeftButton_Click(object sender, EventArgs e)
        {
            stepDataSet(-DOUBLE_STEP_C);
        }

        public void leftButton_Click(object sender, EventArgs e)
        {
            stepDataSet(-1);
        }

        public void rightButton_Click(object sender, EventArgs e)
        {
            stepDataSet(1);
        }

        public void doubleRightButton_Click(object sender, EventArgs e)
        {
            stepDataSet(DOUBLE_STEP_C);
        }

        /// <summary>
        /// Keys 1 and 2 step one data set back or forward (captions "&lt; 1" and "2 &gt;"); the
        /// views also forward their keys here. Holding the key repeats the step and only the chart
        /// follows until the key is released.
        /// </summary>
        public void GET_SAMPLES_SAME_TIME_KeyDown(object sender, KeyEventArgs e)
        {
            // Digits typed into the selection field stay there.
            if (sender == this && this.ActiveControl == auswahlNumericUpDown)
            {
                return;
            }
            if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
            {
                bKeyHeld_g = true;
                leftButton_Click(new Object(), new EventArgs());
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
            {
                bKeyHeld_g = true;
                rightButton_Click(new Object(), new EventArgs());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Releasing key 1 or 2 brings the views to the data set reached.
        /// </summary>
        public void GET_SAMPLES_SAME_TIME_KeyUp(object sender, KeyEventArgs e)
        {
            if (bKeyHeld_g && (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2))
            {
                bKeyHeld_g = false;
                updateViews();
                e.Handled = true;
            }
        }

        private void numericButton_Click(object sender, EventArgs e)
        {
            // Enabled only while a recording with data sets is open (enableNavigation).
            if (myNumericForm == null)
            {
                long longCurrent_l;
                long.TryParse(actualDataSetTextBox.Text, out longCurrent_l);
                myNumericForm = new NumericForm(CurrentOpenedFile_g, this, longCurrent_l);
                myNumericForm.Show(this);
            }
            else
            {
                myNumericForm.BringToFront();
            }
        }

        private void differencesButton_Click(object sender, EventArgs e)
        {
            if (myGetDifferencesForm == null)
            {
                myGetDifferencesForm = new getDifferencesForm(CurrentOpenedFile_g, this);
                myGetDifferencesForm.Show(this);
            }
            else
            {
                myGetDifferencesForm.BringToFront();
            }
        }

        private void GET_SAMPLES_SAME_TIME_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running recording is stopped first; the window closes when getSamplesSameTime has
            // returned.
            if (bRecording_g)
            {
                bAbortFlag_g = true;
                bCloseAfterRecording_g = true;
                e.Cancel = true;
            }
        }

        private void GET_SAMPLES_SAME_TIME_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeRecording();
        }
    }
}

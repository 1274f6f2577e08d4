/*
 * Lets the user restyle one series of a chart handed in by the main form: its colour, chart type,
 * dash style and border width. The constructor fills the combo boxes and lists only the series
 * shown in the legend, recording their chart indices in indexArray. It then loads the first listed
 * series into the controls through NameComboBox_SelectedIndexChanged. Colours are kept as
 * eight-hex-digit strings, and both the list drawing and OK read the last six digits as red, green
 * and blue. OK checks the width, writes all four settings to the chosen series and closes with
 * DialogResult OK; any other close leaves Abort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


/** includes for charting control  */
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;

namespace ValneTro
{
    public class changeChartArea : System.Windows.Forms.Form
    {
        // attributes ---------------------------------------------------------------------------------
        private Chart myChart_g;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button Abort_Button;
        /// <summary>
        /// Maps a position in NameComboBox to an index in myChart.Series, because series hidden
        /// from the legend are skipped. With series 0 and 2 visible and series 1 hidden it holds
        /// [0, 2], so the second name edits Series[2].
        /// </summary>
        private List<int> indexArray = new List<int>();
        private mainForm parentForm_g;
        private ComboBox NameComboBox;
        private ComboBox ColorComboBox;
        private ComboBox StyleCombobox;
        /// <summary>
        /// Border width as text; OK accepts it only as a non-negative Int16.
        /// </summary>
        private TextBox SizeTextBox;
        private Label ColorLabel;
        private Label LineTypeLabel;
        private Label LineWidthLabel;
        private Label ChartTypeLabel;
        private ComboBox DiagramTypeCombobox;

        public changeChartArea(mainForm parent_i, Chart myChart)
        {
            InitializeComponent();
            try
            {
                // A failing icon load is ignored and the dialog keeps its default icon.
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }
            myChart_g = myChart;
            // Stays Abort until OK succeeds, so closing by the title bar or with Escape reports
            // Abort.
            DialogResult = DialogResult.Abort;
            parentForm_g = parent_i;

            // The captions come from the parent's getText and replace the designer defaults.
            this.Text = parentForm_g.getText(-1, mainForm.textIndex.DiagrammAnpassen);
            ColorLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.Farbe);
            ChartTypeLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.DiagrammTyp);
            LineTypeLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.LinienTyp);
            LineWidthLabel.Text = parentForm_g.getText(-1, mainForm.textIndex.LinienStaerke);
            OK_Button.Text = parentForm_g.getText(-1, mainForm.textIndex.ok);
            Abort_Button.Text = parentForm_g.getText(-1, mainForm.textIndex.Abbrechen);

            // Fixed list of eight-hex-digit strings. The first two digits are never parsed; the
            // next six are read as red, green and blue by ColorComboBox_DrawItem and
            // OK_Button_Click.
            ColorComboBox.Items.Add(("ff418cf0"));
            ColorComboBox.Items.Add(("fffcb441"));
            ColorComboBox.Items.Add(("ffdf3a02"));
            ColorComboBox.Items.Add(("ff056492"));
            ColorComboBox.Items.Add(("ffbfbfbf"));
            ColorComboBox.Items.Add(("ff1a3b69"));
            ColorComboBox.Items.Add(("ffffe382"));
            ColorComboBox.Items.Add(("ff129cdd"));
            ColorComboBox.Items.Add(("ffca6b4b"));
            ColorComboBox.Items.Add(("ff005cdb"));
            ColorComboBox.Items.Add(("ffF3d288"));
            ColorComboBox.Items.Add(("ff506381"));
            ColorComboBox.Items.Add(("fff1b9a8"));
            ColorComboBox.Items.Add(("ffe0830a"));
            ColorComboBox.Items.Add(("ff7893be"));

            // Items are stored as SeriesChartType values, so OK_Button_Click can cast SelectedItem
            // straight back.
            DiagramTypeCombobox.Items.Add(SeriesChartType.Area);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Bubble);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Candlestick);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Column);
            DiagramTypeCombobox.Items.Add(SeriesChartType.FastLine);
            DiagramTypeCombobox.Items.Add(SeriesChartType.FastPoint);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Line);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Point);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Range);
            DiagramTypeCombobox.Items.Add(SeriesChartType.RangeColumn);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Spline);
            DiagramTypeCombobox.Items.Add(SeriesChartType.SplineArea);
            DiagramTypeCombobox.Items.Add(SeriesChartType.SplineRange);
            DiagramTypeCombobox.Items.Add(SeriesChartType.StackedArea);
            DiagramTypeCombobox.Items.Add(SeriesChartType.StackedColumn);
            DiagramTypeCombobox.Items.Add(SeriesChartType.StepLine);
            DiagramTypeCombobox.Items.Add(SeriesChartType.Stock);

            Boolean sizeInit = false;
            // Palette colours are applied first, so each series' Color holds the colour it is
            // drawn in before its Name is read below.
            myChart.ApplyPaletteColors();

            for (int i = 0; i < myChart.Series.Count; i++)          // initializes combobox - fills names, coloring, type of lines and linewidths
            {
                if (myChart.Series[i].IsVisibleInLegend)
                {
                    NameComboBox.Items.Add(myChart.Series[i].Name);
                    // Only the first listed series fills the width box here;
                    // NameComboBox_SelectedIndexChanged overwrites it again for the selected
                    // series.
                    if (!sizeInit)
                    {
                        SizeTextBox.Text = myChart.Series[i].BorderWidth.ToString();
                        sizeInit = true;
                    }
                    // A series colour that is not yet listed is appended, so the current colour of
                    // each listed series can be selected.
                    if (!isColorStillInList(myChart.Series[i].Color.Name))
                    {
                        ColorComboBox.Items.Add((myChart.Series[i].Color.Name));
                    }
                    indexArray.Add(i);
                }
            }

            for (int i = 0; i < myChart.Series.Count; i++)
            {
                myChart.Series[i].Color = myChart.Series[i].Color;
            }

            // The order matters: the switch in NameComboBox_SelectedIndexChanged maps each style
            // to these positions 0 to 4.
            StyleCombobox.Items.Add(ChartDashStyle.Dash);
            StyleCombobox.Items.Add(ChartDashStyle.DashDot);
            StyleCombobox.Items.Add(ChartDashStyle.DashDotDot);
            StyleCombobox.Items.Add(ChartDashStyle.Dot);
            StyleCombobox.Items.Add(ChartDashStyle.Solid);

            // Needs at least one legend-visible series, or there is no item 0. The handler is
            // called by hand because it is subscribed only at the end of the constructor, so
            // setting this selection does not raise it.
            NameComboBox.SelectedIndex = 0;
            NameComboBox_SelectedIndexChanged(new object(), new EventArgs());

            // Owner drawing is turned on once the items exist, so that each entry is painted in
            // its own colour.
            ColorComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            ColorComboBox.DrawItem += new DrawItemEventHandler(ColorComboBox_DrawItem);
            NameComboBox.SelectedIndexChanged += new System.EventHandler(this.NameComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Copies the selected series' colour, chart type, dash style and width into the controls.
        /// If a colour or type is not in its list, that box keeps its previous selection.
        /// </summary>
        void NameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Index = indexArray[NameComboBox.SelectedIndex];
            myChart_g.ApplyPaletteColors();

            Boolean broken = false;
            for (int i = 0; i < ColorComboBox.Items.Count && !broken; i++)
            {
                // Exact, case-sensitive comparison with Color.Name.
                if (((String)ColorComboBox.Items[i]) == myChart_g.Series[Index].Color.Name)
                {
                    ColorComboBox.SelectedIndex = i;
                    broken = true;
                }
            }

            broken = false;
            // broken is never set in this loop, so every item is checked. Each type is listed
            // once, so at most one selection is made.
            for (int i = 0; i < DiagramTypeCombobox.Items.Count && !broken; i++)
            {
                if (((SeriesChartType)DiagramTypeCombobox.Items[i]) == myChart_g.Series[Index].ChartType)
                {
                    DiagramTypeCombobox.SelectedIndex = i;
                }
            }

            switch (myChart_g.Series[Index].BorderDashStyle)
            {
                case ChartDashStyle.Dash:
                    StyleCombobox.SelectedIndex = 0;
                    break;
                case ChartDashStyle.DashDot:
                    StyleCombobox.SelectedIndex = 1;
                    break;
                case ChartDashStyle.DashDotDot:
                    StyleCombobox.SelectedIndex = 2;
                    break;
                case ChartDashStyle.Dot:
                    StyleCombobox.SelectedIndex = 3;
                    break;
                case ChartDashStyle.Solid:
                    StyleCombobox.SelectedIndex = 4;
                    break;
                // Any other dash style shows a message and closes the dialog, which keeps
                // DialogResult Abort.
                default:
                    MessageBox.Show("Error LineType, should not be!");
                    this.Close();
                    break;
            }
            SizeTextBox.Text = myChart_g.Series[Index].BorderWidth.ToString();

        }

        /// <summary>
        /// Parses the item text the same way OK_Button_Click does and forces alpha to 255. For
        /// "ff102030", red is 16, green 32 and blue 48, and the text is drawn in that colour.
        /// </summary>
        private void ColorComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            String text = ((ComboBox)sender).Items[e.Index].ToString();
            Brush brush;
            Byte red = Convert.ToByte(text.Substring(2, 2), 16);
            Byte green = Convert.ToByte(text.Substring(4, 2), 16);
            Byte blue = Convert.ToByte(text.Substring(6, 2), 16);
            brush = new SolidBrush(Color.FromArgb(255, red, green, blue));
            e.Graphics.DrawString(text, ((Control)sender).Font, brush, e.Bounds.X, e.Bounds.Y);
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            Int16 width;
            // TryParse rejects text outside the Int16 range, and negative values are rejected as
            // well. The box is then focused with its text selected and the dialog stays open, with
            // no series property changed yet.
            if (!Int16.TryParse(SizeTextBox.Text, out width) || width < 0)
            {
                SizeTextBox.Focus();
                SizeTextBox.SelectAll();
                return;
            }
            // indexArray turns the list position into the chart's series index; the same value is
            // looked up again before each of the following settings.
            int Index = indexArray[NameComboBox.SelectedIndex];
            Byte red, green, blue;
            String text = ColorComboBox.SelectedItem.ToString();
            red = Convert.ToByte(text.Substring(2, 2), 16);
            green = Convert.ToByte(text.Substring(4, 2), 16);
            blue = Convert.ToByte(text.Substring(6, 2), 16);
            myChart_g.Series[Index].Color = (Color.FromArgb(255, red, green, blue));

            Index = indexArray[NameComboBox.SelectedIndex];
            myChart_g.Series[Index].ChartType = (SeriesChartType)DiagramTypeCombobox.SelectedItem;

            Index = indexArray[NameComboBox.SelectedIndex];
            myChart_g.Series[Index].BorderDashStyle = (ChartDashStyle)StyleCombobox.SelectedItem;

            Index = indexArray[NameComboBox.SelectedIndex];
            // The width was checked before colour, type and style were changed.
            myChart_g.Series[Index].BorderWidth = width;
            // Set only here, so OK is reported only after all four settings were written.
            DialogResult = DialogResult.OK;

            this.Close();
        }

        private void Abort_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;

            this.Close();
        }

        private Boolean isColorStillInList(String Name)
        {
            // Scans the whole list without stopping at a match. String == compares ordinally, so
            // entries that differ only in letter case count as different.
            Boolean gotMatch = false;
            for (int i = 0; i < ColorComboBox.Items.Count; i++)
            {
                if (((String)ColorComboBox.Items[i]) == Name)
                {
                    gotMatch = true;
                }
            }
            return gotMatch;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OK_Button = new System.Windows.Forms.Button();
            this.Abort_Button = new System.Windows.Forms.Button();
            this.NameComboBox = new System.Windows.Forms.ComboBox();
            this.ColorComboBox = new System.Windows.Forms.ComboBox();
            this.StyleCombobox = new System.Windows.Forms.ComboBox();
            this.SizeTextBox = new System.Windows.Forms.TextBox();
            this.ColorLabel = new System.Windows.Forms.Label();
            this.LineTypeLabel = new System.Windows.Forms.Label();
            this.LineWidthLabel = new System.Windows.Forms.Label();
            this.ChartTypeLabel = new System.Windows.Forms.Label();
            this.DiagramTypeCombobox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(336, 147);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Abort_Button
            // 
            this.Abort_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.Abort_Button.Location = new System.Drawing.Point(417, 147);
            this.Abort_Button.Name = "Abort_Button";
            this.Abort_Button.Size = new System.Drawing.Size(75, 23);
            this.Abort_Button.TabIndex = 1;
            this.Abort_Button.Text = "Abbrechen";
            this.Abort_Button.UseVisualStyleBackColor = true;
            this.Abort_Button.Click += new System.EventHandler(this.Abort_Button_Click);
            // 
            // NameComboBox
            // 
            this.NameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.NameComboBox.FormattingEnabled = true;
            this.NameComboBox.Location = new System.Drawing.Point(12, 12);
            this.NameComboBox.Name = "NameComboBox";
            this.NameComboBox.Size = new System.Drawing.Size(121, 21);
            this.NameComboBox.TabIndex = 2;
            // 
            // ColorComboBox
            // 
            this.ColorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ColorComboBox.FormattingEnabled = true;
            this.ColorComboBox.Location = new System.Drawing.Point(12, 93);
            this.ColorComboBox.Name = "ColorComboBox";
            this.ColorComboBox.Size = new System.Drawing.Size(121, 21);
            this.ColorComboBox.TabIndex = 3;
            // 
            // StyleCombobox
            // 
            this.StyleCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StyleCombobox.FormattingEnabled = true;
            this.StyleCombobox.Location = new System.Drawing.Point(266, 93);
            this.StyleCombobox.Name = "StyleCombobox";
            this.StyleCombobox.Size = new System.Drawing.Size(121, 21);
            this.StyleCombobox.TabIndex = 4;
            // 
            // SizeTextBox
            // 
            this.SizeTextBox.Location = new System.Drawing.Point(393, 94);
            this.SizeTextBox.Name = "SizeTextBox";
            this.SizeTextBox.Size = new System.Drawing.Size(100, 21);
            this.SizeTextBox.TabIndex = 5;
            // 
            // ColorLabel
            // 
            this.ColorLabel.AutoSize = true;
            this.ColorLabel.Location = new System.Drawing.Point(12, 77);
            this.ColorLabel.Name = "ColorLabel";
            this.ColorLabel.Size = new System.Drawing.Size(35, 13);
            this.ColorLabel.TabIndex = 6;
            this.ColorLabel.Text = "Farbe";
            // 
            // LineTypeLabel
            // 
            this.LineTypeLabel.AutoSize = true;
            this.LineTypeLabel.Location = new System.Drawing.Point(263, 77);
            this.LineTypeLabel.Name = "LineTypeLabel";
            this.LineTypeLabel.Size = new System.Drawing.Size(50, 13);
            this.LineTypeLabel.TabIndex = 7;
            this.LineTypeLabel.Text = "Linientyp";
            // 
            // LineWidthLabel
            // 
            this.LineWidthLabel.AutoSize = true;
            this.LineWidthLabel.Location = new System.Drawing.Point(390, 77);
            this.LineWidthLabel.Name = "LineWidthLabel";
            this.LineWidthLabel.Size = new System.Drawing.Size(64, 13);
            this.LineWidthLabel.TabIndex = 8;
            this.LineWidthLabel.Text = "Linienstärke";
            // 
            // ChartTypeLabel
            // 
            this.ChartTypeLabel.AutoSize = true;
            this.ChartTypeLabel.Location = new System.Drawing.Point(136, 78);
            this.ChartTypeLabel.Name = "ChartTypeLabel";
            this.ChartTypeLabel.Size = new System.Drawing.Size(70, 13);
            this.ChartTypeLabel.TabIndex = 10;
            this.ChartTypeLabel.Text = "Diagrammtyp";
            // 
            // DiagramTypeCombobox
            // 
            this.DiagramTypeCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DiagramTypeCombobox.FormattingEnabled = true;
            this.DiagramTypeCombobox.Location = new System.Drawing.Point(139, 94);
            this.DiagramTypeCombobox.Name = "DiagramTypeCombobox";
            this.DiagramTypeCombobox.Size = new System.Drawing.Size(121, 21);
            this.DiagramTypeCombobox.TabIndex = 9;

            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Abort_Button;
            ClientSize = new System.Drawing.Size(504, 182);
            this.Controls.Add(this.ChartTypeLabel);
            this.Controls.Add(this.DiagramTypeCombobox);
            this.Controls.Add(this.LineWidthLabel);
            this.Controls.Add(this.LineTypeLabel);
            this.Controls.Add(this.ColorLabel);
            this.Controls.Add(this.SizeTextBox);
            this.Controls.Add(this.StyleCombobox);
            this.Controls.Add(this.ColorComboBox);
            this.Controls.Add(this.NameComboBox);
            this.Controls.Add(this.Abort_Button);
            this.Controls.Add(this.OK_Button);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = ((FormBorderStyle)(FormBorderStyle.FixedDialog));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(520, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 220);
            this.Name = "changeChartArea";
            this.Text = "Diagramm anpassen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

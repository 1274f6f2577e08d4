/*
 * Requests echo data from the device through myCommunication_g and shows it in two charts, chart1
 * for converter 1 and chart2 for converter 2. PermanentEcho and SingleEcho prepare the request the
 * same way. They set the oscillogram series visibility, redraw the TVG and test echo tolerance
 * overlays, and build a flag word from the oscillogram radio buttons and four combo boxes. Then
 * the data packet, averaging and bar checkboxes pick one communication call. The teach-in handler
 * runs TeachDevice, clears the communication breakup flag, runs one single echo and sets the flag
 * again. The other handlers toggle series, rebuild both legends, clear stale points, open the
 * chart area dialog, reset the device and print converter values.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using Microsoft.Win32;
using System.Management;

namespace ValneTro
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// the continuously echo function
        /// </summary>
        /// <param name="isSeries1Converter1Vislible"></param> For converter 1: if true, the echo oscillogram will be visible
        /// <param name="isSeries1Converter2Vislible"></param> For converter 2: if true, the echo oscillogram will be visible
        private void PermanentEcho(bool isSeries1Converter1Vislible, bool isSeries1Converter2Vislible)
        {
            // The low bits hold the oscillogram mode: 1 analog, 2 digital, 3 teach reference, 4
            // sample difference. Bits 0x10 to 0x80 hold the combo box choices. For example,
            // digital mode with PaketAuswahlComboBox_W1 at index 1 and WandlerAuswahlComboBox_W2
            // at index 0 gives 2 | 0x10 | 0x80 = 0x92.
            int s32Flag = 0;

            // The caller's visibility is applied first; the analog branch below overrides it and
            // disables both oscillogram series.
            chart1.Series[1].Enabled = isSeries1Converter1Vislible;
            chart2.Series[1].Enabled = isSeries1Converter2Vislible;

            // Both oscillogram checkboxes are shown by default and only analog mode hides them.
            // The CustomizeLegend handlers read this Visible state to decide whether the
            // oscillogram entry is listed.
            DiagnoseWEinsEchoOszCheckBox.Visible = true;
            DiagnoseWZweiEchoOszCheckBox.Visible = true;

            // Both overlays are redrawn from the current device parameters before any echo data is
            // requested.
            this.SetTVGtoChart();
            this.SetTestechoToleranceToChart();

            // The radio buttons are tested in this order, and if none of the first three is
            // checked the sample difference mode 4 is used.
            if (DiagnoseWEinsWZweiAuswahlOsziDigital.Checked)
            {
                s32Flag = 2;
                // The series gets the localized EchoDigital text; the legend handlers find the
                // oscillogram series by comparing names with getText(-1, textIndex.EchoDigital).
                chart1.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);
                chart2.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);
            }
            else if (DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked)
            {
                // Analog mode still gives the series the EchoDigital name, so the legend handlers
                // treat it as the oscillogram series and leave it out because the checkbox is
                // hidden below.
                chart1.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);
                chart2.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);

                s32Flag = 1;
                chart1.Series[1].Enabled = false;
                chart2.Series[1].Enabled = false;

                DiagnoseWEinsEchoOszCheckBox.Visible = false;
                DiagnoseWZweiEchoOszCheckBox.Visible = false;
            }
            else if (DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked)
            {
                s32Flag = 3;
                // Teach reference and sample difference name the series after the radio button
                // text, so the legend lists it as an ordinary series, not through the oscillogram
                // branch.
                chart1.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Text;
                chart2.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Text;
            }
            else
            {
                s32Flag = 4;
                chart1.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Text;
                chart2.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Text;
            }

            // The two converters test opposite indexes. Converter 1 sets its bits when a combo is
            // at index 1, converter 2 when a combo is at index 0. With all four combos at index 0,
            // only 0x40 and 0x80 are added.
            if (PaketAuswahlComboBox_W1.SelectedIndex == 1)
                s32Flag |= 0x10;
            if (WandlerAuswahlComboBox_W1.SelectedIndex == 1)
                s32Flag |= 0x20;
            if (PaketAuswahlComboBox_W2.SelectedIndex == 0)
                s32Flag |= 0x40;
            if (WandlerAuswahlComboBox_W2.SelectedIndex == 0)
                s32Flag |= 0x80;

            // Calls the resize handler directly, with a new object and empty event args, so the
            // chart layout is recalculated before the request starts.
            Diagnose_SizeChanged(new object(), new EventArgs());

            // Averaging boxes are tested in the order 64, 32, 16. An averaged request is sent only
            // when both data packets are selected and no other averaging box is checked. With 64
            // and 32 both checked, the 64 branch is taken, its inner test fails and nothing is
            // requested.
            if (Average64Checkbox.Checked)
            {
                if ((Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked) && (!Average16Checkbox.Checked) && (!Average32Checkbox.Checked))
                    myCommunication_g.getPermanentEcho64Avg(s32language_g, this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld, this.EchoRequestRepetitionsValueLabel);
            }
            else if (Average32Checkbox.Checked)
            {
                if ((Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked) && (!Average16Checkbox.Checked) && (!Average64Checkbox.Checked))
                    myCommunication_g.getPermanentEcho32Avg(s32language_g, this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld, this.EchoRequestRepetitionsValueLabel);
            }
            else if (Average16Checkbox.Checked)
            {
                if ((Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked) && (!Average32Checkbox.Checked) && (!Average64Checkbox.Checked))
                    myCommunication_g.getPermanentEcho16Avg(s32language_g, this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld, this.EchoRequestRepetitionsValueLabel);
            }
            else
            {
                // Without averaging, the bar display wins regardless of the packet boxes.
                // Otherwise the packet combination picks one of four calls, and only the
                // both-packets call gets the temperature label and the NTC compensation state.
                if (BalkenCheckbox.Checked)
                    myCommunication_g.getPermanentEchoBalken(s32language_g, this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld, this.EchoRequestRepetitionsValueLabel);
                else if ((Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked))
                    myCommunication_g.getPermanentEcho(s32language_g, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld, EchoRequestRepetitionsValueLabel, DiagnoseWEinsWZweiTempLabel,
                        ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked);
                else if ((!Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked))
                    myCommunication_g.getPermanentEchoWithoutPaket1(this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);
                else if ((Datenpaket1Checkbox.Checked) && (!Datenpaket2Checkbox.Checked))
                    myCommunication_g.getPermanentEchoWithoutPaket2(s32language_g, this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);
                else
                    myCommunication_g.getPermanentEchoWithoutBoth(this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);
            }
        }

        /// <summary>
        /// Gets the testecho tolerance range from the appropriate parameterization value (56/57) and draws it into the charts.
        /// </summary>
        private void SetTestechoToleranceToChart()
        {
            // Parameter slot 19 belongs to converter 1 and slot 35 to converter 2. Series 8 holds
            // the lower border and series 9 the upper. Each series is a horizontal line through
            // two points, so both points get the same Y value. A gain outside 1..10 has no band,
            // and both borders are drawn at 0.
            int[] s32TestechoToleranceRange = this.getTestechoToleranceRange(this.s32ParametersOfCurrentDevice_ag[19]) ?? new int[2];
            // Series 8 and 9 of both charts must already contain at least two points, because
            // indexing Points[0] and Points[1] throws otherwise.
            chart1.Series[8].Points[0].YValues[0] = s32TestechoToleranceRange[0];
            chart1.Series[8].Points[1].YValues[0] = s32TestechoToleranceRange[0];
            chart1.Series[9].Points[0].YValues[0] = s32TestechoToleranceRange[1];
            chart1.Series[9].Points[1].YValues[0] = s32TestechoToleranceRange[1];

            s32TestechoToleranceRange = this.getTestechoToleranceRange(this.s32ParametersOfCurrentDevice_ag[35]) ?? new int[2];
            chart2.Series[8].Points[0].YValues[0] = s32TestechoToleranceRange[0];
            chart2.Series[8].Points[1].YValues[0] = s32TestechoToleranceRange[0];
            chart2.Series[9].Points[0].YValues[0] = s32TestechoToleranceRange[1];
            chart2.Series[9].Points[1].YValues[0] = s32TestechoToleranceRange[1];
        }

        /// <summary>
        /// converts the parameter value (56/57) into the lower and upper ranges of the testecho tolerance
        /// </summary>
        /// <param name="s32Verstaerkung_i"></param> the parameter value
        /// <returns></returns> returns array[2], [0] - lower border, [1] - upper border
        private int[] getTestechoToleranceRange(Int32 s32Verstaerkung_i)
        {
            // Only parameter values 1 to 10 give a band. Any other value, including 0, returns
            // null.
            int[] result = null;
            // For example, a value of 4 gives a band from 110 to 215, while 9 and 10 both give 180
            // to 250.
            switch (s32Verstaerkung_i)
            {
                case 1:
                    result = new int[2] { 70, 175 };
                    break;
                case 2:
                    result = new int[2] { 85, 185 };
                    break;
                case 3:
                    result = new int[2] { 100, 195 };
                    break;
                case 4:
                    result = new int[2] { 110, 215 };
                    break;
                case 5:
                    result = new int[2] { 130, 235 };
                    break;
                case 6:
                    result = new int[2] { 140, 245 };
                    break;
                case 7:
                    result = new int[2] { 160, 250 };
                    break;
                case 8:
                    result = new int[2] { 170, 250 };
                    break;
                case 9:
                    result = new int[2] { 180, 250 };
                    break;
                case 10:
                    result = new int[2] { 180, 250 };
                    break;

            }

            return result;
        }

        /// <summary>
        /// the single echo function
        /// </summary>
        /// <param name="isSeries1Converter1Vislible"></param> for converter 1: if true, the echo oscillogram will be visible
        /// <param name="isSeries1Converter2Vislible"></param> for converter 2: if true, the echo oscillogram will be visible
        /// <param name="isErrorMsgShown_i"></param> if true, error message will be shown on errors
        /// <param name="return"></param> returns 0 on success, break up flag value otherwise
        private int SingleEcho(bool isSeries1Converter1Vislible, bool isSeries1Converter2Vislible, bool isErrorMsgShown_i)
        {
            // -1 never reaches the caller, because the final if/else chain below assigns s32Result
            // in every case.
            int s32Result = -1;
            // The flag word is built exactly as in PermanentEcho, so the device sees the same mode
            // and combo bits for single and continuous echoes.
            int s32Flag = 0;

            chart1.Series[1].Enabled = isSeries1Converter1Vislible;
            chart2.Series[1].Enabled = isSeries1Converter2Vislible;
            
            DiagnoseWEinsEchoOszCheckBox.Visible = true;
            DiagnoseWZweiEchoOszCheckBox.Visible = true;

            // The overlays are refreshed before the single request so the test echo band matches
            // the current parameters 19 and 35.
            this.SetTVGtoChart();
            this.SetTestechoToleranceToChart();

            if (DiagnoseWEinsWZweiAuswahlOsziDigital.Checked)
            {
                s32Flag = 2;
                chart1.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);
                chart2.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);
            }
            else if (DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked)
            {
                chart1.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);
                chart2.Series[1].Name = getText(s32language_g, textIndex.EchoDigital);

                s32Flag = 1;
                chart1.Series[1].Enabled = false;
                chart2.Series[1].Enabled = false;

                DiagnoseWEinsEchoOszCheckBox.Visible = false;
                DiagnoseWZweiEchoOszCheckBox.Visible = false;
            }
            else if (DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked)
            {
                s32Flag = 3;
                chart1.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Text;
                chart2.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Text;

            }
            else
            {
                s32Flag = 4;
                chart1.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Text;
                chart2.Series[1].Name = DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Text;
            }

            if (PaketAuswahlComboBox_W1.SelectedIndex == 1)
                s32Flag |= 0x10;
            if (WandlerAuswahlComboBox_W1.SelectedIndex == 1)
                s32Flag |= 0x20;
            if (PaketAuswahlComboBox_W2.SelectedIndex == 0)
                s32Flag |= 0x40;
            if (WandlerAuswahlComboBox_W2.SelectedIndex == 0)
                s32Flag |= 0x80;

            Diagnose_SizeChanged(new object(), new EventArgs());

            // Single echo has no averaging or bar variants. Only the both-packets call receives
            // isErrorMsgShown_i; the other three take no error message setting.
            if ((Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked))
                s32Result = myCommunication_g.getSingleEcho(this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld, isErrorMsgShown_i);
            else if ((!Datenpaket1Checkbox.Checked) && (Datenpaket2Checkbox.Checked))
                s32Result = myCommunication_g.getSingleEchoWithoutPaket1(this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);
            else if ((Datenpaket1Checkbox.Checked) && (!Datenpaket2Checkbox.Checked))
                s32Result = myCommunication_g.getSingleEchoWithoutPaket2(this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);
            else
                s32Result = myCommunication_g.getSingleEchoWithoutBoth(this, chart1, chart2, s32MUSBusAddrOfCurrentDevice_g,
                        s32Flag, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);

            // The teach-in handler treats a return of 0 as success and shows its success message
            // only then.
            return s32Result;
        }

        /// <summary>
        /// Does nothing when myCommunication_g is null, so the teach-in label is only shown when a
        /// communication object exists.
        /// </summary>
        private void DiagnoseWEinsWZweiTeachInIn_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {	//display Label to indicate that Teach-In is running.
                lblTeachInActive.Visible = true;

                try
                {
                    // Any nonzero result from TeachDevice skips the echo and shows the
                    // COULD_NOT_TEACH_C error instead.
                    int s32Result = myCommunication_g.TeachDevice(s32MUSBusAddrOfCurrentDevice_g);
                    if (s32Result == 0)
                    {
                        //uninterrupt echo loop in order to receive test echo reflexion curves from device
                        myCommunication_g.s32BreakupWhileFlag_g = 0;
                        // The echo uses the current oscillogram checkbox states and always allows
                        // error messages to be shown.
                        if (SingleEcho(DiagnoseWEinsEchoOszCheckBox.Checked, DiagnoseWZweiEchoOszCheckBox.Checked, true) == 0)
                            Success.ShowSuccess(s32language_g, 0, getText(s32language_g, textIndex.GarririxValneTro));
                        //interrupt echo loop again because Safety Software is not waiting 4 s until device is saving params internally (EEPROM)
                        myCommunication_g.s32BreakupWhileFlag_g = 1;
                    }
                    else
                        Error.ShowError(s32language_g, -1, Error.COULD_NOT_TEACH_C, this, "Error");
                }
                catch (Exception mainFormException)
                {
                    // An exception from TeachDevice or SingleEcho is shown with its message; the
                    // finally block below still hides the teach-in label in every path.
                    MessageBox.Show(this, "Internal error: " + mainFormException.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    //hide Label to indicate that Teach-In has ended.
                    this.lblTeachInActive.Visible = false;
                }
            }
        }

        /// <summary>
        /// Series 0 of chart1 is the echo curve; the checkbox state is copied straight into its
        /// Enabled flag.
        /// </summary>
        private void DiagnoseWEinsEchoCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (DiagnoseWEinsEchoCheckbox.Checked)
                this.chart1.Series[0].Enabled = true;
            else
                this.chart1.Series[0].Enabled = false;
        }

        /// <summary>
        /// Series 1 is the oscillogram series. PermanentEcho and SingleEcho also set its Enabled
        /// flag directly, so after a request in analog mode it can be disabled while this checkbox
        /// stays checked.
        /// </summary>
        private void DiagnoseWEinsEchoOszCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DiagnoseWEinsEchoOszCheckBox.Checked)
                this.chart1.Series[1].Enabled = true;
            else
                this.chart1.Series[1].Enabled = false;
        }

        /// <summary>
        /// Series 2 of chart1 is the TVG curve that SetTVGtoChart fills.
        /// </summary>
        private void DiagnoseWEinsTVGCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DiagnoseWEinsTVGCheckBox.Checked)
                this.chart1.Series[2].Enabled = true;
            else
                this.chart1.Series[2].Enabled = false;
        }

        /// <summary>
        /// Mirrors the converter 1 echo handler for chart2 series 0.
        /// </summary>
        private void DiagnoseWZweiEchoCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (DiagnoseWZweiEchoCheckbox.Checked)
                this.chart2.Series[0].Enabled = true;
            else
                this.chart2.Series[0].Enabled = false;
        }

        /// <summary>
        /// Mirrors the converter 1 oscillogram handler for chart2 series 1.
        /// </summary>
        private void DiagnoseWZweiEchoOszCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DiagnoseWZweiEchoOszCheckBox.Checked)
                this.chart2.Series[1].Enabled = true;
            else
                this.chart2.Series[1].Enabled = false;
        }

        /// <summary>
        /// Mirrors the converter 1 TVG handler for chart2 series 2.
        /// </summary>
        private void DiagnoseWZweiTVGCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (DiagnoseWZweiTVGCheckBox.Checked)
                this.chart2.Series[2].Enabled = true;
            else
                this.chart2.Series[2].Enabled = false;
        }

        /// <summary>
        /// Replaces the default legend with one line marker per listed series. Helper series are
        /// skipped by name, and the oscillogram entry appears only while its checkbox is visible. A
        /// disabled series stays listed but is drawn faded, so clicking a checkbox changes its look
        /// without removing it.
        /// </summary>
        private void chart1_CustomizeLegend(object sender, CustomizeLegendEventArgs e)
        {
            //remove the default table row markers that are created by the legend
            //and create new line markers for the series

            e.LegendItems.Clear();

            // Series are matched by their Name strings, so renaming a series in the designer
            // changes whether it is skipped or listed.
            foreach (Series ser in chart1.Series)
            {
                if (
                    (ser.Name == "dummy") || (ser.Name == "SP1") || (ser.Name == "SP2")
                    || (ser.Name == "Series7") || (ser.Name == "Series8")//this is the bar that are currently selected
                        || (ser.Name == "TestechoTolMin")
                        || (ser.Name == "TestechoTolMax")
                        || (ser.Name == "Testecho")
                    )
                    continue;
                else if (ser.Name == getText(-1, textIndex.EchoDigital))
                {//eq 'Echo Oscillogram'
                    // The checkbox is hidden only in analog oscillogram mode, so in that mode the
                    // oscillogram has no legend entry.
                    if (DiagnoseWEinsEchoOszCheckBox.Visible == true)
                    {
                        // The item is linked to the series by SeriesName. It gets a symbol cell
                        // and a text cell with the series name, and a transparent border so only
                        // the line colour shows.
                        LegendItem item = new LegendItem();
                        item.SeriesName = ser.Name;
                        item.ImageStyle = LegendImageStyle.Line;
                        item.BorderWidth = 2;
                        item.BorderColor = Color.Transparent;
                        item.Name = ser.Name + "_legend_item";
                        item.Cells.Add(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleCenter);
                        item.Cells.Add(LegendCellType.Text, ser.Name, ContentAlignment.MiddleCenter);

                        // FromArgb(100, colour) keeps the red, green and blue values and sets
                        // alpha to 100 of 255, giving a faded marker for a disabled series.
                        if (ser.Enabled)
                            item.Color = ser.Color;
                        else
                            item.Color = System.Drawing.Color.FromArgb(100, ser.Color);

                        e.LegendItems.Add(item);
                    }
                }
                else
                {
                    // Every other series gets the same line marker as the oscillogram entry,
                    // without any visibility condition.
                    LegendItem item = new LegendItem();
                    item.SeriesName = ser.Name;
                    item.ImageStyle = LegendImageStyle.Line;
                    item.BorderWidth = 2;
                    item.BorderColor = Color.Transparent;
                    item.Name = ser.Name + "_legend_item";
                    item.Cells.Add(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleCenter);
                    item.Cells.Add(LegendCellType.Text, ser.Name, ContentAlignment.MiddleCenter);

                    if (ser.Enabled)
                        item.Color = ser.Color;
                    else
                        item.Color = System.Drawing.Color.FromArgb(100, ser.Color);

                    e.LegendItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Works like the chart1 legend handler but reads chart2's series and the converter 2
        /// oscillogram checkbox.
        /// </summary>
        private void chart2_CustomizeLegend(object sender, CustomizeLegendEventArgs e)
        {
            //remove the default table row markers that are created by the legend
            //and create new line markers for the series

            e.LegendItems.Clear();

            foreach (Series ser in chart2.Series)
            {
                //Do not add these series to the legend. 
                if (
                    (ser.Name == "dummy") || (ser.Name == "SP1") || (ser.Name == "SP2")
                    || (ser.Name == "Series7") || (ser.Name == "Series8")//this is the bar that are currently selected
                        || (ser.Name == "TestechoTolMin")
                        || (ser.Name == "TestechoTolMax")
                        || (ser.Name == "Testecho")
                    )
                    continue;
                else if (ser.Name == getText(-1, textIndex.EchoDigital))
                {//eq 'Echo Oscillogram'
                    // Hidden only in analog mode, so converter 2's oscillogram is left out of the
                    // legend then.
                    if (DiagnoseWZweiEchoOszCheckBox.Visible == true)
                    {
                        LegendItem item = new LegendItem();
                        item.SeriesName = ser.Name;
                        item.ImageStyle = LegendImageStyle.Line;
                        item.BorderWidth = 2;
                        item.BorderColor = Color.Transparent;
                        item.Name = ser.Name + "_legend_item";
                        item.Cells.Add(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleCenter);
                        item.Cells.Add(LegendCellType.Text, ser.Name, ContentAlignment.MiddleCenter);

                        // Disabled series get alpha 100, the same fading as on chart1.
                        if (ser.Enabled)
                            item.Color = ser.Color;
                        else
                            item.Color = System.Drawing.Color.FromArgb(100, ser.Color);

                        e.LegendItems.Add(item);
                    }
                }
                else
                {
                    LegendItem item = new LegendItem();
                    item.SeriesName = ser.Name;
                    item.ImageStyle = LegendImageStyle.Line;
                    item.BorderWidth = 2;
                    item.BorderColor = Color.Transparent;
                    item.Name = ser.Name + "_legend_item";
                    item.Cells.Add(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleCenter);
                    item.Cells.Add(LegendCellType.Text, ser.Name, ContentAlignment.MiddleCenter);

                    if (ser.Enabled)
                        item.Color = ser.Color;
                    else
                        item.Color = System.Drawing.Color.FromArgb(100, ser.Color);

                    e.LegendItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Opens a modal changeChartArea dialog for chart1, centred on this form. Any exception
        /// while creating or showing it is swallowed, so a failed click has no visible effect.
        /// </summary>
        private void chart1_Click(object sender, EventArgs e)
        {
            try
            {
                changeChartArea frmChangeChartArea = new changeChartArea(this, chart1);
                frmChangeChartArea.StartPosition = FormStartPosition.CenterParent;
                frmChangeChartArea.ShowDialog(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the chart1 click handler but passes chart2 to the dialog.
        /// </summary>
        private void chart2_Click(object sender, EventArgs e)
        {
            try
            {
                changeChartArea frmChangeChartArea = new changeChartArea(this, chart2);
                frmChangeChartArea.StartPosition = FormStartPosition.CenterParent;
                frmChangeChartArea.ShowDialog(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggling packet 1 clears the echo and oscillogram points of chart1, so curves from the
        /// previous packet selection are not left on screen until new data arrives.
        /// </summary>
        private void Datenpaket1Checkbox_CheckedChanged(object sender, System.EventArgs e)
        {
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
        }
        /// <summary>
        /// Toggling packet 2 clears the same two series on chart2.
        /// </summary>
        private void Datenpaket2Checkbox_CheckedChanged(object sender, System.EventArgs e)
        {
            chart2.Series[0].Points.Clear();
            chart2.Series[1].Points.Clear();
        }

        /// <summary>
        /// Sets both counter labels to the same visibility. The value text is refreshed from
        /// getRepetitionsOfEchoRequests whether it is shown or hidden, so myCommunication_g must
        /// not be null here.
        /// </summary>
        internal void setVisibilityOfEchoRepCounter(bool bVisible_i)
        {
            this.EchoRequestRepetitionsLabel.Visible = bVisible_i;
            this.EchoRequestRepetitionsValueLabel.Visible = bVisible_i;
            this.EchoRequestRepetitionsValueLabel.Text = myCommunication_g.getRepetitionsOfEchoRequests();
        }

        private void ResetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Nothing happens without a communication object.
            if (myCommunication_g != null)
            {
                // Any nonzero result from ResetDevice counts as failure. The modal message box
                // takes entries 5 and 4 of textArray for the current language and is shown without
                // an owner form.
                if (myCommunication_g.ResetDevice(s32MUSBusAddrOfCurrentDevice_g) != 0)
                {
                    GarririxMessageBox ResetError = new GarririxMessageBox(textArray[s32language_g, 5], textArray[s32language_g, 4]);
                    ResetError.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Reads converter values from two controllers in turn and prints them into the rich text
        /// box. id records where it stopped: 1 is a failed µC1 code read, 2 a failed µC1 x-data
        /// read, 3 a failed µC2 code read, 4 a failed µC2 x-data read, and 0 means both were read.
        /// </summary>
        private void LeseWandlerWerteButton_Click(object sender, EventArgs e)
        {
            int id = 0;
            try
            {
                this.richTextBoxPrintFresAndOther.Clear();
                this.richTextBoxPrintFresAndOther.AppendText("µC1:\n");
                // Lets the form repaint so the heading is visible before the blocking device read
                // starts.
                Application.DoEvents();
                int[] tmp = myCommunication_g.LeseWandlerwerteXDataUC1(s32MUSBusAddrOfCurrentDevice_g);
                if (tmp != null)
                {   //on success, read µC1 code values
                    int[] tmp2 = myCommunication_g.LeseWandlerwerteCodeUC1(s32MUSBusAddrOfCurrentDevice_g);
                    if (tmp2 != null)
                    {   //on success, merge x-data and code values and write it to rtb
                        // Only the x-data block is written raw. The merged array puts x-data first
                        // and code values after it, so 3 x-data and 2 code values give 5 entries
                        // with the code at indexes 3 and 4. Controller index 0 is passed for µC1.
                        this.writeBytesToRichTextBox(tmp, this.richTextBoxPrintFresAndOther);
                        int[] tmpMV = new int[tmp.Length + tmp2.Length];
                        tmp.CopyTo(tmpMV, 0);
                        tmp2.CopyTo(tmpMV, tmp.Length);
                        this.organizeMeasurementValues(this.richTextBoxPrintFresAndOther, 0, tmpMV);
                    }
                    else    //on failure, set breakup flag
                        id = 1;
                }
                else   //(tmp == null); on failure, set breakup flag
                {
                    id = 2;
                }

                //if no error occured so far, read µC2:
                if (id == 0)
                {
                    // µC2 is read only when µC1 gave both blocks; any µC1 failure skips straight
                    // to the error line.
                    this.richTextBoxPrintFresAndOther.AppendText("µC2:\n");
                    Application.DoEvents();
                    // tmp is reused for the µC2 x-data, so the µC1 values are no longer held after
                    // this point.
                    tmp = myCommunication_g.LeseWandlerwerteXDataUC2(s32MUSBusAddrOfCurrentDevice_g);
                    if (tmp != null)
                    {   //on success, read µC2 code values
                        int[] tmp2 = myCommunication_g.LeseWandlerwerteCodeUC2(s32MUSBusAddrOfCurrentDevice_g);
                        if (tmp2 != null)
                        {   //on success, merge x-data and code values and write it to rtb
                            this.writeBytesToRichTextBox(tmp, this.richTextBoxPrintFresAndOther);
                            int[] tmpMV = new int[tmp.Length + tmp2.Length];
                            tmp.CopyTo(tmpMV, 0);
                            tmp2.CopyTo(tmpMV, tmp.Length);
                            // Controller index 1 marks these merged values as belonging to µC2.
                            this.organizeMeasurementValues(this.richTextBoxPrintFresAndOther, 1, tmpMV);
                        }
                        else    //on failure, set breakup flag
                            id = 3;
                    }
                    else   //(tmp == null); on failure, set breakup flag
                    {
                        id = 4;
                    }
                }

                // For example, a failed µC2 code read appends "Error. BreakupFlag: 3" after the
                // µC1 output that was already written.
                if (id != 0)    //write breakup flag to rtb if an error occured
                {
                    this.richTextBoxPrintFresAndOther.AppendText("\nError. BreakupFlag: " + id.ToString());
                }
            }
            catch (Exception except)
            {
                // An exception clears the box, so any partial converter output is replaced by the
                // full exception text.
                this.richTextBoxPrintFresAndOther.Clear();
                this.richTextBoxPrintFresAndOther.AppendText("mainForm. Exception\n");
                this.richTextBoxPrintFresAndOther.AppendText(except.ToString());
            }
        }

    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    public partial class mainForm : Form
    {
        #region Constants for the device history
        /// <summary>
        /// Code-memory address (µC1, order 29 with sel 0x40) of history entry 0. The entries of
        /// READ_DEVICE_HISTORY 0..11 follow each other with a stride of HISTORY_ENTRY_SIZE_C bytes,
        /// so entry n lies at 0xC000 + n * 0x40 (0xC000 .. 0xC2C0). Each entry is a 64-byte
        /// parameter block as read by LeseHistory1.
        /// </summary>
        private const int HISTORY_BASE_ADDR_C = 0xC000;
        /// <summary>
        /// Size of one history entry in bytes; equals the 0x40 bytes LeseHistory2 reads.
        /// </summary>
        private const int HISTORY_ENTRY_SIZE_C = 0x40;
        /// <summary>
        /// Number of XData values read by LeseWandlerwerteXDataUC1/UC2. The code values follow
        /// them in the array passed to organizeMeasurementValues.
        /// </summary>
        private const int XDATA_VALUE_COUNT_C = 0x18;
        #endregion

        #region Rich text box output
        /// <summary>
        /// Appends text in the box's fore colour.
        /// </summary>
        private void AddText(RichTextBox box, string text)
        {
            AddText(box, text, box.ForeColor);
        }

        /// <summary>
        /// Appends text in the given colour. The selection colour is set back to the box's fore
        /// colour afterwards, so a later AppendText is not coloured.
        /// </summary>
        private void AddText(RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }

        /// <summary>
        /// Writes the raw µC values as a hex dump, eight per line, each line led by the index of
        /// its first value. Example: {0x7D, 0xB4} gives "00: 7D B4\n".
        /// </summary>
        private void writeBytesToRichTextBox(int[] data, RichTextBox box)
        {
            string sLine_l = "";
            for (int i = 0; i < data.Length; i++)
            {
                if ((i % 8) == 0)
                {
                    sLine_l += i.ToString("X2") + ":";
                }
                sLine_l += " " + data[i].ToString("X2");
                if (((i % 8) == 7) || (i == data.Length - 1))
                {
                    sLine_l += "\n";
                }
            }
            box.AppendText(sLine_l);
        }

        /// <summary>
        /// Decodes the measured values of one transducer. values holds the 0x18 XData values
        /// first, then the code values. XData [0] = test-echo amplitude (V = 4/408 * value),
        /// [1] = transmit voltage, [2] = ring-down time (same order as the error flags
        /// TESTECHO_AMP, SENDESPG_AMP, NACHSCHW_ZEIT). Values outside their tolerance band are
        /// written in red; the bands depend on the gain, the intensity and the near-field of the
        /// transducer (parameters 19/27/21 for µC1, 35/43/37 for µC2). Without a parameter block
        /// nothing can be checked and all values are written in the normal colour.
        /// </summary>
        private void organizeMeasurementValues(RichTextBox box, int ucIndex, int[] values)
        {
            int s32ParamOffset_l = 16 * ucIndex;
            string sWandler_l = "W" + (ucIndex + 1).ToString();
            bool bCheck_l = (s32ParametersOfCurrentDevice_ag != null);

            //Testecho
            double dTestechoInVolt_l = (4 / 408.0) * values[0];
            bool bOk_l = !bCheck_l || (checkTestechoTolerance(values[0], s32ParametersOfCurrentDevice_ag[19 + s32ParamOffset_l]) == 0);
            box.AppendText(sWandler_l + " Testecho:\t\t");
            AddText(box, dTestechoInVolt_l.ToString("0.00") + " V\t" + values[0].ToString() + "\n", bOk_l ? box.ForeColor : Color.Red);

            //Sendespannung
            bOk_l = !bCheck_l || (checkSendespannungTolerance(values[1], s32ParametersOfCurrentDevice_ag[27 + s32ParamOffset_l]) == 0);
            box.AppendText(sWandler_l + " Sendespannung:\t");
            AddText(box, values[1].ToString() + "\n", bOk_l ? box.ForeColor : Color.Red);

            //Nachschwingzeit
            bOk_l = !bCheck_l || (checkNachschwingzeitTolerance(values[2], s32ParametersOfCurrentDevice_ag[27 + s32ParamOffset_l], s32ParametersOfCurrentDevice_ag[21 + s32ParamOffset_l]) == 0);
            box.AppendText(sWandler_l + " Nachschwingzeit:\t");
            AddText(box, values[2].ToString() + "\n", bOk_l ? box.ForeColor : Color.Red);

            //Code values after the XData block
            if (values.Length > XDATA_VALUE_COUNT_C)
            {
                string sCode_l = sWandler_l + " Code:\t\t";
                for (int i = XDATA_VALUE_COUNT_C; i < values.Length; i++)
                {
                    sCode_l += " 0x" + values[i].ToString("X2");
                }
                box.AppendText(sCode_l + "\n");
            }
            box.AppendText("\n");
        }
        #endregion

        #region Error codes and alarms
        /// <summary>
        /// Reads the error codes of the connected device (order 7) and the transducer error flags
        /// of both µCs (order 29) and returns them as text: the raw codes, the customer text per
        /// channel and the names of the set flags. If the error codes cannot be read, the text of
        /// error 89 is returned instead.
        /// </summary>
        private string ReadErrorCodes()
        {
            string sErrorText_l = getErrorMessage(s32language_g, Error.COULD_NOT_READ_ERROR_C);
            if (myCommunication_g != null)
            {
                try
                {
                    int s32Addr_l = (int)ValneTroDeviceAdress.SensorAdress223AsInt;
                    int[] s32ErrorCodes_a = myCommunication_g.GetErrorCode(s32Addr_l);
                    if (s32ErrorCodes_a != null)
                    {
                        sErrorText_l = ErrorToString(s32ErrorCodes_a, richTextBoxPrintFresAndOther)
                            + getText(-1, textIndex.FehlerKanal) + " 1:  " + getDeviceErrorForCustomer(-1, s32ErrorCodes_a[0]) + "\n"
                            + getText(-1, textIndex.FehlerKanal) + " 2:  " + getDeviceErrorForCustomer(-1, (s32ErrorCodes_a[1] & 0x7F)) + "\n";

                        // Value [0] of each µC read holds the flag byte of its transducer.
                        int[] s32FlagsUC1_a = myCommunication_g.GetErrorCodeWandlerUC1(s32Addr_l);
                        int[] s32FlagsUC2_a = myCommunication_g.GetErrorCodeWandlerUC2(s32Addr_l);
                        if ((s32FlagsUC1_a != null) && (s32FlagsUC2_a != null))
                        {
                            sErrorText_l += organizeErrorCodes(new int[] { s32FlagsUC1_a[0], s32FlagsUC2_a[0] });
                        }
                    }
                }
                catch
                {
                    sErrorText_l = getErrorMessage(s32language_g, Error.COULD_NOT_READ_ERROR_C);
                }
            }
            return sErrorText_l;
        }

        private void ReadErrorCodesButton_Click(object sender, EventArgs e)
        {
            richTextBoxPrintFresAndOther.Clear();
            richTextBoxPrintFresAndOther.AppendText(getText(-1, textIndex.LeseFehler) + "\n");
            Application.DoEvents();
            richTextBoxPrintFresAndOther.AppendText(ReadErrorCodes());
        }

        /// <summary>
        /// Reads the status (order 6) and lists the raw bytes and one line per set flag. A flag
        /// is red when the protocol would reject it: error header 0xFF, or a flag of mask 0x23
        /// under the status header 0xFD.
        /// </summary>
        private void SystemTestLeseAlarmButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g == null)
            {
                return;
            }
            richTextBoxPrintFresAndOther.Clear();
            richTextBoxPrintFresAndOther.AppendText("Status / Alarme:\n");
            Application.DoEvents();

            int[] s32Status_a = myCommunication_g.GetStatus(s32MUSBusAddrOfCurrentDevice_g);
            if (s32Status_a == null)
            {
                AddText(richTextBoxPrintFresAndOther, "Error GetStatus() returned NULL!\n", Color.Red);
                return;
            }
            writeBytesToRichTextBox(s32Status_a, richTextBoxPrintFresAndOther);

            if (ConvertStatusToString(s32Status_a) == null)
            {
                AddText(richTextBoxPrintFresAndOther, "Unbekannter Status 0x" + s32Status_a[0].ToString("X2") + "\n", Color.Red);
                return;
            }
            if (s32Status_a[1] == 0)
            {
                richTextBoxPrintFresAndOther.AppendText("OK\n");
            }
            for (int i = 0; i < 8; i++)
            {
                int s32Mask_l = (1 << i);
                if ((s32Status_a[1] & s32Mask_l) != 0)
                {
                    // A single flag gives "\tab NAME\par"; only the name is kept.
                    string sFlag_l = ConvertStatusToString(new int[] { s32Status_a[0], s32Mask_l });
                    sFlag_l = sFlag_l.Replace("\\tab ", "").Replace("\\par", "");
                    bool bAlarm_l = (s32Status_a[0] != 253) || ((s32Mask_l & 35) != 0);
                    AddText(richTextBoxPrintFresAndOther, sFlag_l + "\n", bAlarm_l ? Color.Red : richTextBoxPrintFresAndOther.ForeColor);
                }
            }
        }
        #endregion

        #region Systemtest and service menus
        private void SystemTestTeachInButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                int s32Result_l = myCommunication_g.TeachDevice(s32MUSBusAddrOfCurrentDevice_g);
                Cursor.Current = Cursors.Default;
                if (s32Result_l == 0)
                {
                    Success.ShowSuccess(s32language_g, Success.TEACH_IN_SUCCESSFUL_C, getText(s32language_g, textIndex.GarririxValneTro));
                }
                else
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_TEACH_C, this, "Error");
                }
            }
        }

        private void gETSAMPLESSAMECYCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GET_SAMPLES_SAME_TIME samplesForm = new GET_SAMPLES_SAME_TIME(this, myCommunication_g);
            samplesForm.Show();
        }

        /// <summary>
        /// Lets the user pick one of the protocols stored in the 50-entry ring of the settings
        /// (newest first), shows it on the Protokoll tab and enables printing and saving.
        /// </summary>
        private void rEADPROTOCOLSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sRtf_l = selectStoredProtocol();
            if (sRtf_l != null)
            {
                try
                {
                    ProtokollRichTextBox.Rtf = sRtf_l;
                    ProtokollDruckenButton.Enabled = true;
                    ProtokollSpeichernUnterButton.Enabled = true;
                    if (tabControl1.TabPages.Contains(ProtokollTab))
                    {
                        tabControl1.SelectedTab = ProtokollTab;
                    }
                }
                catch
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_CREATE_PROTOCOLL_GENERAL_C, this, getText(-1, textIndex.Fehler));
                }
            }
        }

        /// <summary>
        /// Shows the dates of the non-empty stored protocols, newest first (the entry before
        /// indxRTFString), and returns the RTF of the chosen one; null on cancel or when none is
        /// stored.
        /// </summary>
        private string selectStoredProtocol()
        {
            System.Collections.Specialized.StringCollection sRtfs_l = Properties.Settings.Default.RTFstringArray;
            System.Collections.Specialized.StringCollection sDates_l = Properties.Settings.Default.RTFdateArray;
            int s32Count_l = ((sRtfs_l == null) || (sDates_l == null)) ? 0 : Math.Min(sRtfs_l.Count, sDates_l.Count);
            List<int> s32Order_l = new List<int>();
            for (int k = 1; k <= s32Count_l; k++)
            {
                int i = (((Properties.Settings.Default.indxRTFString - k) % s32Count_l) + s32Count_l) % s32Count_l;
                if (!String.IsNullOrEmpty(sRtfs_l[i]))
                {
                    s32Order_l.Add(i);
                }
            }
            if (s32Order_l.Count == 0)
            {
                GarririxMessageBox noProtocol = new GarririxMessageBox("Keine gespeicherten Protokolle vorhanden.", getText(-1, textIndex.Protokoll));
                noProtocol.ShowDialog();
                return null;
            }

            string sResult_l = null;
            using (Form picker = new Form())
            {
                ListBox dateList = new ListBox();
                Button okButton = new Button();
                Button cancelButton = new Button();

                picker.Text = getText(-1, textIndex.Protokoll);
                picker.FormBorderStyle = FormBorderStyle.FixedDialog;
                picker.StartPosition = FormStartPosition.CenterParent;
                picker.MinimizeBox = false;
                picker.MaximizeBox = false;
                picker.ShowInTaskbar = false;
                picker.ClientSize = new Size(260, 300);

                dateList.SetBounds(10, 10, 240, 240);
                foreach (int i in s32Order_l)
                {
                    dateList.Items.Add((i + 1).ToString() + ":  " + sDates_l[i]);
                }
                dateList.SelectedIndex = 0;
                dateList.DoubleClick += (o, ev) => { picker.DialogResult = DialogResult.OK; };

                okButton.SetBounds(10, 262, 115, 28);
                okButton.Text = getText(-1, textIndex.ok);
                okButton.DialogResult = DialogResult.OK;
                cancelButton.SetBounds(135, 262, 115, 28);
                cancelButton.Text = getText(-1, textIndex.Abbrechen);
                cancelButton.DialogResult = DialogResult.Cancel;

                picker.Controls.Add(dateList);
                picker.Controls.Add(okButton);
                picker.Controls.Add(cancelButton);
                picker.AcceptButton = okButton;
                picker.CancelButton = cancelButton;

                if ((picker.ShowDialog(this) == DialogResult.OK) && (dateList.SelectedIndex >= 0))
                {
                    sResult_l = sRtfs_l[s32Order_l[dateList.SelectedIndex]];
                }
            }
            return sResult_l;
        }

        /// <summary>
        /// Lets the user edit 64 values in Parameter_Form2 (they land in s32InternParameterArray)
        /// and sends them with order 114 to the current device.
        /// </summary>
        private void wRITEINTERNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myCommunication_g == null)
            {
                return;
            }
            int[] s32Shown_a = (s32InternParameterArray != null) ? s32InternParameterArray : new int[64];
            Parameter_Form2 internForm = new Parameter_Form2(this, s32Shown_a);
            internForm.StartPosition = FormStartPosition.CenterParent;
            if (internForm.ShowDialog(this) == DialogResult.Yes)
            {
                int s32Result_l = myCommunication_g.sendInternData(s32InternParameterArray, s32MUSBusAddrOfCurrentDevice_g);
                string sResult_l = (s32Result_l == 0) ? "WRITE_INTERN: Data ACK" : ("WRITE_INTERN: Error returned by sendInternData(): " + s32Result_l.ToString());
                GarririxMessageBox resultBox = new GarririxMessageBox(sResult_l, "WRITE_INTERN");
                resultBox.ShowDialog();
            }
        }
        #endregion

        #region Device history (READ_DEVICE_HISTORY 0..11)
        /// <summary>
        /// Reads history entry s32Entry_i from the device's code memory and shows it as a history
        /// report on the Protokoll tab. HistoryErzeugen shows its own error box on failure.
        /// </summary>
        private void showDeviceHistory(int s32Entry_i)
        {
            if (myCommunication_g == null)
            {
                return;
            }
            int s32MemAddr_l = HISTORY_BASE_ADDR_C + s32Entry_i * HISTORY_ENTRY_SIZE_C;
            Cursor.Current = Cursors.WaitCursor;
            int[] s32History_a = myCommunication_g.LeseHistory1(s32MemAddr_l);
            Cursor.Current = Cursors.Default;
            if (s32History_a == null)
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_CREATE_PROTOCOLL_GENERAL_C, this, getText(-1, textIndex.Fehler));
            }
            else if (HistoryErzeugen(s32History_a, s32MemAddr_l) == 0)
            {
                ProtokollDruckenButton.Enabled = true;
                ProtokollSpeichernUnterButton.Enabled = true;
                if (tabControl1.TabPages.Contains(ProtokollTab))
                {
                    tabControl1.SelectedTab = ProtokollTab;
                }
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            showDeviceHistory(0);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            showDeviceHistory(1);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            showDeviceHistory(2);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            showDeviceHistory(3);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            showDeviceHistory(4);
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            showDeviceHistory(5);
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            showDeviceHistory(6);
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            showDeviceHistory(7);
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            showDeviceHistory(8);
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            showDeviceHistory(9);
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            showDeviceHistory(10);
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            showDeviceHistory(11);
        }
        #endregion
    }
}

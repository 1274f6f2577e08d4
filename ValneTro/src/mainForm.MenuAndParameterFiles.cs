/*
 * Handles the main form's menu commands and parameter-panel events for devices reached through
 * myCommunication_g. It writes the standard parameters to one device, to every device or to a
 * given address, resets devices to delivery condition, reads and shows error codes, and saves or
 * loads 64-value parameter sets as text files. Parameter arrays come from s32StandardParameters_a,
 * the form fields or a file, are stamped by setFingerprintAndTimestampToParameters or checked by
 * checkParametersForPlausibility, and go out through setParameters. Readbacks land in
 * s32ParametersOfCurrentDevice_ag and are displayed by parameterToGraphics. Every edit handler
 * sets bParameterWurdenVeraendertOhneZuSchreiben_g and recolours both write buttons, so the form
 * can tell when its values differ from the device.
 */
#region Using Directives

using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Cursor = System.Windows.Forms.Cursor;

using System.Management;   // for getSerialPortNames()

#endregion


namespace ValneTro
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Writes the standard parameters, with a fresh fingerprint and timestamp, to one device
        /// picked from a drop-down. It acts only when a communication object exists and the current
        /// bus address is 0; otherwise the click does nothing. The drop-down is filled from the
        /// addresses that MultisensorVisualization.countDevices extracts from the bus
        /// configuration, and its selected index s32AusWahlCombobox indexes that same array.
        /// </summary>
        private void einzelnerTeilnehmerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null && s32MUSBusAddrOfCurrentDevice_g == 0)
            {
                try
                {
                    // The bus configuration is fetched again on each click and stored in
                    // sBusConfig_g, so the address list reflects the devices present now.
                    sBusConfig_g = myCommunication_g.getBusConfig();
                    if (sBusConfig_g != null)
                    {
                        int[] intArray = null;
                        intArray = MultisensorVisualization.countDevices(sBusConfig_g);
                        if (intArray != null)
                        {
                            GarririxIntDropDownAndDecision mayserdropdown = new GarririxIntDropDownAndDecision("Wählen Sie das Gerät aus, das Sie beschreiben möchten.\n\nAdresse    Seriennummer", "Einzelnen Slave zurücksetzen", "OK", "Abbrechen", intArray, sBusConfig_g);
                            // DropDownList prevents typed entries, so the chosen index always
                            // refers to an entry of intArray.
                            mayserdropdown.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
                            mayserdropdown.ShowDialog();
                            if (mayserdropdown.DialogResult == DialogResult.OK)         // Um zu verhindern, dass die Teilnehmer ungewollt resettet werden
                            {
                                // A 64-slot copy is used so the fingerprint and timestamp go into
                                // the copy and s32StandardParameters_a keeps its values for later
                                // calls.
                                int[] delParameters = new int[64];
                                s32StandardParameters_a.CopyTo(delParameters, 0);						// Standardparameter einschreiben

                                if (setFingerprintAndTimestampToParameters(ref delParameters) == 0)		// setting fingerprint
                                {
                                    myCommunication_g.setParameters(delParameters, intArray[mayserdropdown.s32AusWahlCombobox]);
                                    // Only a return value of 0 counts as success; any other code
                                    // skips the readback without a message.
                                    if (myCommunication_g.setParameters(delParameters, intArray[mayserdropdown.s32AusWahlCombobox]) == 0)
                                    {
                                        // The current address is 0 because of the outer guard, so
                                        // the display is refreshed only when the selected entry is
                                        // address 0.
                                        if (s32MUSBusAddrOfCurrentDevice_g == intArray[mayserdropdown.s32AusWahlCombobox])
                                        {
                                            // The readback from address 223 replaces the shown
                                            // parameters; if getParameters returns null, the
                                            // previous array is kept, so parameterToGraphics never
                                            // receives null from this line.
                                            s32ParametersOfCurrentDevice_ag = myCommunication_g.getParameters(223) ?? s32ParametersOfCurrentDevice_ag;	// Parameter von valnetro holen
                                            parameterToGraphics(s32ParametersOfCurrentDevice_ag);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Menu entry for the whole bus; the helper's integer result is not used here.
        /// </summary>
        private void gesamterBusToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            writeStandardParametersToWholeBus();
        }

        /// <summary>
        /// Writes the standard parameters to every address found in the bus configuration, under
        /// the same guard as the single-device path. It returns -1 when the guard, a null bus
        /// configuration or address list, or a caught exception stops it early; otherwise it
        /// returns the last result of setFingerprintAndTimestampToParameters, which is 0 when the
        /// pass completed.
        /// </summary>
        private int writeStandardParametersToWholeBus()
        {
            int result = -1;
            if (myCommunication_g != null && s32MUSBusAddrOfCurrentDevice_g == 0)
            {
                try
                {
                    sBusConfig_g = myCommunication_g.getBusConfig();
                    if (sBusConfig_g != null)
                    {
                        int[] addressList = null;
                        addressList = MultisensorVisualization.countDevices(sBusConfig_g);

                        if (addressList != null)
                        {
                            int[] delParameters = new int[64];
                            s32StandardParameters_a.CopyTo(delParameters, 0);				// Standardparameter einschreiben
                            if (setFingerprintAndTimestampToParameters(ref delParameters) == 0)		// setting fingerprint
                            {
                                // result becomes the fingerprint status, and the loop runs only
                                // while it stays 0, so a fingerprint failure ends the pass over
                                // the remaining addresses.
                                result = setFingerprintAndTimestampToParameters(ref delParameters);
                                for (int i = 0; i < addressList.Length && result == 0; i++ )
                                {
                                    // After each accepted write, the fingerprint and timestamp are
                                    // set again, so the next device gets a newly stamped copy. A
                                    // write that returns non-zero leaves result unchanged and the
                                    // loop moves on. Example: for addresses {3, 7}, if address 3
                                    // rejects the write, result stays 0 and address 7 is still
                                    // written.
                                    if (myCommunication_g.setParameters(delParameters, addressList[i]) == 0)
                                    {
                                        result = setFingerprintAndTimestampToParameters(ref delParameters);
                                    }
                                }
                            }
                            // With an empty address list the loop body never runs and result keeps
                            // the 0 from the fingerprint step, so the readback still happens.
                            if (result == 0)
                            {
                                // Same readback as the single-device path: from address 223,
                                // keeping the previous array when null comes back.
                                s32ParametersOfCurrentDevice_ag = myCommunication_g.getParameters(223) ?? s32ParametersOfCurrentDevice_ag;	// Parameter von valnetro holen
                                parameterToGraphics(s32ParametersOfCurrentDevice_ag);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            return result;
        }


        /// <summary>
        /// Writes the standard parameters to the given address without the bus-address guard used
        /// by the menu paths, then reads them back from that same address. Returns the result of
        /// parameterToGraphics when the write returned 0, and -1 otherwise, including when an
        /// exception was caught.
        /// </summary>
        private int writeStandardParameters(int addr_i)
        {
            int result = -1;
            if (myCommunication_g != null)
            {
                try
                {
                    int[] delParameters = new int[64];
                    s32StandardParameters_a.CopyTo(delParameters, 0);				// Standardparameter einschreiben

                    if (setFingerprintAndTimestampToParameters(ref delParameters) == 0)		// setting fingerprint
                    {
                        if (myCommunication_g.setParameters(delParameters, addr_i) == 0)
                        {
                            // The readback uses addr_i here, unlike the menu paths, which read
                            // from 223; a null reply keeps the old array.
                            s32ParametersOfCurrentDevice_ag = myCommunication_g.getParameters(addr_i) ?? s32ParametersOfCurrentDevice_ag;	// Parameter von valnetro holen
                            result = parameterToGraphics(s32ParametersOfCurrentDevice_ag);
                            // The success dialog appears only after the write returned 0 and the
                            // display was updated.
                            Success.ShowSuccess(s32language_g, 5, getText(s32language_g, textIndex.GarririxValneTro));
                        }
                    }

                }
                catch
                {

                }
            }
            return result;
        }

        /// <summary>
        /// ResetDeviceToDeliveryCondition returns true only when the whole reset sequence
        /// succeeded, so Abmelden is called only then.
        /// </summary>
        private void werkseinstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ResetDeviceToDeliveryCondition())
            {
                Abmelden();
            }
        }

        /// <summary>
        /// The dialog is modal and centred on the main form.
        /// </summary>
        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InfoForm infoform = createInfoDialog();

            infoform.StartPosition = FormStartPosition.CenterParent;

            infoform.ShowDialog();
        }

        /// <summary>
        /// Builds the info text from fixed contact lines, localized labels from getText and the
        /// software version string. The firmware line is appended only when
        /// sFW_VersionOfCurrentDevice_g is non-empty, so without that string the text ends after
        /// the software version.
        /// </summary>
        private InfoForm createInfoDialog()
        {
            string sTemp = "";
            if (!String.IsNullOrEmpty(sFW_VersionOfCurrentDevice_g))
            {
                sTemp = (getText(s32language_g, textIndex.FirmwareVersion) + ":\n" + sFW_VersionOfCurrentDevice_g);
            }
            InfoForm theInfoForm = new InfoForm
                (
                "Example Sensors GmbH\n" +
                "Musterstraße 1\n" +
                "12345 Musterstadt\n" +
                "GERMANY\n" +
                getText(s32language_g, textIndex.phone) + ": +49 000 000-0\n" +
                "Fax: +49 000 000-1000\n" +
                "E-Mail: info@sensors.example\n" +
                getText(s32language_g, textIndex.wwwAdresse) + "\n\n" +
                getText(s32language_g, textIndex.SoftwareVersion) + ": 1.60.0.9 RELEASE" + "\n\n" +
                sTemp,
                "Info",
                "OK",
                SystemIcons.Information,
                false
                );
            return theInfoForm;
        }

        /// <summary>
        /// Starts a browser process with the web site; language values 0 and 1 pass the same
        /// address, and any other language value opens nothing. If starting that process throws,
        /// the catch opens the address through the system's default handler instead.
        /// </summary>
        private void wwwmayserToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (s32language_g == 0)
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.sensors.example");
                else if (s32language_g == 1)
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.sensors.example");
            }
            catch
            {
                System.Diagnostics.Process.Start("http://www.sensors.example");
            }
        }

        /// <summary>
        /// Saves the parameter set shown in the form to a .garsaza text file, one decimal integer
        /// per line. Values are gathered from the UI and stamped first, then checked for
        /// plausibility against the current bus address and device kind. Only when both steps
        /// return 0 is the save dialog shown.
        /// </summary>
        private void benutzerdatenSpeichernUnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Sets up the base array for the parameters collected from the form fields, the
            // fingerprint and the timestamp: a copy, so the standard parameters stay unchanged.
            int[] saveParameters = (int[])s32StandardParameters_a.Clone();  // Standardparameter einschreiben, egal was in den Feldern steht: backup


            // At both steps, -1 is reported as the unplausible-parameters error, and any other
            // non-zero code is passed to Error.ShowError unchanged.
            int errorCode = GetParametersFromUIAndSetFingerprintAndTimestamp(ref saveParameters);
            if (errorCode == 0)
            {
                errorCode = checkParametersForPlausibility(saveParameters, s32MUSBusAddrOfCurrentDevice_g, s32_kindOfValneTro_g);
                if (errorCode == 0)			// aus dem Plausibilitätscheck heraus zu den Daten
                {
                    SaveFileDialog savefile1 = new SaveFileDialog();
                    // The filter limits the dialog to *.garsaza files, the same extension the open
                    // handler offers.
                    savefile1.Filter = getText(-1, textIndex.ParameterDateien) + " (*.garsaza)|*.garsaza";
                    savefile1.Title = getText(-1, textIndex.BenutzerdatenSpeichern);
                    savefile1.OverwritePrompt = true;
                    DialogResult startopendialog = savefile1.ShowDialog();
                    // DoEvents processes pending window messages, so the form can repaint the area
                    // behind the closed dialog before the wait cursor is set.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;

                    // Cancelling or an empty file name skips the writing; the cursor is still
                    // reset afterwards.
                    if (startopendialog == DialogResult.OK && savefile1.FileName != "")
                    {
                        try
                        {
                            // With append set to false, an existing file is overwritten; the user
                            // was already asked through OverwritePrompt.
                            StreamWriter theStreamWriter = new StreamWriter(savefile1.FileName, false /*dont append*/);
                            // Exactly 64 lines are written, matching the 64 values the open
                            // handler reads back.
                            for (int j = 0; j < 64; j++)
                            {
                                // Convert.ToString of an int gives plain decimal text; for
                                // example, -5 becomes "-5", which Convert.ToInt32 in the open
                                // handler parses back.
                                theStreamWriter.WriteLine(Convert.ToString(saveParameters[j]));
                            }
                            theStreamWriter.Close();
                        }
                        catch (Exception ex)
                        {
                            // The cursor is reset before the message box so the error is not shown
                            // under a wait cursor.
                            Cursor.Current = Cursors.Arrow;
                            MessageBox.Show(this, ex.Message, getText(-1, textIndex.Fehler), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    Cursor.Current = Cursors.Arrow;
                }
                else if (errorCode == -1)
                {
                    Error.ShowError(s32language_g, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_C, this);
                }
                else
                {
                    Error.ShowError(s32language_g, Error.COULD_NOT_SAVE_PARAMS_C, errorCode, this);
                }
            }
            else if (errorCode == -1)
            {
                Error.ShowError(s32language_g, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_C, this);
            }
            else
            {
                Error.ShowError(s32language_g, Error.COULD_NOT_SAVE_PARAMS_C, errorCode, this);
            }
            
        }

        /// <summary>
        /// Loads a parameter set from a .garsaza file into the form without writing it to any
        /// device. Up to 64 lines are parsed as integers into neuParameter; further lines are read
        /// and ignored, and slots with no line stay 0. The array is then plausibility-checked, and
        /// only a passing set is displayed and marked as changed but not yet written.
        /// </summary>
        private void BenutzerdatenOeffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] neuParameter = new int[64];
            OpenFileDialog openfile1 = new OpenFileDialog();
            openfile1.Filter = getText(-1, textIndex.ParameterDateien) + " (*.garsaza)|*.garsaza";
            openfile1.Title = getText(-1, textIndex.BenutzerdatenOeffnen);
            DialogResult startopendialog = openfile1.ShowDialog();
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            if (startopendialog == DialogResult.OK)
            {
                FileStream fs = null;
                int i = 0;
                try
                {
                    // FileMode.Open throws if the file does not exist; the catch then leaves
                    // neuParameter at its default zeros for the plausibility check.
                    fs = File.Open(openfile1.FileName, FileMode.Open);
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        // Once the StreamReader owns the stream, fs is cleared so the finally
                        // block does not close it again; disposing the reader closes the stream.
                        fs = null;
                        string s = "";
                        while (s != null)
                        {
                            s = sr.ReadLine();
                            if (s != null)
                            {
                                if (i < 64)
                                {
                                    // A line that is not a valid integer throws here and the catch
                                    // ends reading, keeping the values parsed so far and zeros
                                    // after them. Example: a file whose third line is "abc" gives
                                    // two parsed values followed by 62 zeros.
                                    neuParameter[i] = Convert.ToInt32(s);
                                    i++;
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
                finally
                {
                    // fs is still set here only when File.Open succeeded but the StreamReader was
                    // not created.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                // The same check, with the same bus address and device kind, decides whether
                // loaded values are accepted as decides whether values are saved.
                int errorCode = checkParametersForPlausibility(neuParameter, s32MUSBusAddrOfCurrentDevice_g, s32_kindOfValneTro_g);
                if (errorCode == 0)			// aus dem Plausibilitätscheck heraus zu den Daten
                {
                    parameterToGraphics(neuParameter);
                    // As with a manual edit, the values are marked changed and both write buttons
                    // are recoloured, since the device still holds its previous parameters.
                    bParameterWurdenVeraendertOhneZuSchreiben_g = true;
                    StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
                    ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
                    Cursor.Current = Cursors.Arrow;
                }
                else if (errorCode == -1)
                {
                    Error.ShowError(s32language_g, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_C, this);
                }
                else
                {
                    Error.ShowError(s32language_g, Error.COULD_NOT_OPEN_PARAMS_C, errorCode, this);
                }
            }
        }

        /// <summary>
        /// The language form receives this form as its argument and is kept in
        /// ChangeLanguageFormObj before being shown modally.
        /// </summary>
        private void spracheAendernToolStripMenuItem_Click(object sender, EventArgs e) 
        { 
            ChangeLanguageFormObj = new changeLanguageForm(this); 
            ChangeLanguageFormObj.StartPosition = FormStartPosition.CenterParent; 
            ChangeLanguageFormObj.ShowDialog(); 
        }

        /// <summary>
        /// Sets the unit label to "cm", followed by a space and whatever ConvertCentimeterToInch
        /// returns for the field's text; an empty conversion result leaves just "cm".
        /// </summary>
        private void UpdateUnitLabel(ref TextBox entryField, ref Label unitLabel)
        {
            String txt = ConvertCentimeterToInch(entryField.Text);
            if (txt != "")
                txt = " " + txt;
            unitLabel.Text = "cm" + txt;
        }

        /// <summary>
        /// Each of the four set-point text handlers marks the parameters as changed, recolours both
        /// write buttons and refreshes the unit label of its own field; they differ only in the
        /// field and label they pass.
        /// </summary>
        private void StandardWEinsSP1Eingabefeld_TextChanged(object sender, EventArgs e)
        {
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            UpdateUnitLabel(ref StandardWEinsSP1Eingabefeld, ref StandardWEinsSP1UnitLabel);
        }

        private void StandardWEinsSP2Eingabefeld_TextChanged(object sender, EventArgs e)
        {
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            UpdateUnitLabel(ref StandardWEinsSP2Eingabefeld, ref StandardWEinsSP2UnitLabel);
        }

        private void StandardWZweiSP1Eingabefeld_TextChanged(object sender, EventArgs e)
        {
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            UpdateUnitLabel(ref StandardWZweiSP1Eingabefeld, ref StandardWZweiSP1UnitLabel);
        }

        private void StandardWZweiSP2Eingabefeld_TextChanged(object sender, EventArgs e)
        {
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            UpdateUnitLabel(ref StandardWZweiSP2Eingabefeld, ref StandardWZweiSP2UnitLabel);
        }

        /// <summary>
        /// The area image is refreshed when the SP1 field loses focus, not on each keystroke.
        /// </summary>
        private void StandardWEinsSP1Eingabefeld_Leave(object sender, EventArgs e)
        {
            this.updateImageOfFieldW1();
        }

        private void StandardWZweiSP1Eingabefeld_Leave(object sender, EventArgs e)
        {
            this.updateImageOfFieldW2();
        }

        /// <summary>
        /// Chooses the transducer-1 area image, the one-or-two-area label and the warning label's
        /// visibility. A checked Normal button selects the sound-field images and any other mode
        /// selects the main-axis images. Within each mode, equal SP1 and SP2 texts mean one area
        /// with the warning hidden, and different texts mean two areas with the warning shown.
        /// </summary>
        private void updateImageOfFieldW1()
        {
            if (StandardWEinsBetriebsartBereichNormalButton.Checked)
            {
                // The comparison uses the raw strings, so "50" and "050" count as different and
                // give the two-area image.
                if (StandardWEinsSP1Eingabefeld.Text == StandardWEinsSP2Eingabefeld.Text)
                {
                    Wandler1BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Schallfeld1Ber;
                    WEinsBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.EinBereich);
                    StandardWEinsImageLabelWarnfeld.Visible = false;
                }
                else
                {
                    Wandler1BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Schallfeld2Ber;
                    WEinsBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.ZweiBereiche);
                    StandardWEinsImageLabelWarnfeld.Visible = true;
                }
            }
            else
            {
                if (StandardWEinsSP1Eingabefeld.Text == StandardWEinsSP2Eingabefeld.Text)
                {
                    Wandler1BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Hauptachse1Ber;
                    WEinsBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.EinBereich);
                    StandardWEinsImageLabelWarnfeld.Visible = false;
                }
                else
                {
                    Wandler1BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Hauptachse2Ber;
                    WEinsBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.ZweiBereiche);
                    StandardWEinsImageLabelWarnfeld.Visible = true;
                }
            }
        }
        /// <summary>
        /// Same selection as updateImageOfFieldW1, applied to transducer 2 through the WZwei
        /// fields, button and labels.
        /// </summary>
        private void updateImageOfFieldW2()
        {
            if (StandardWZweiBetriebsartBereichNormalButton.Checked)
            {
                if (StandardWZweiSP1Eingabefeld.Text == StandardWZweiSP2Eingabefeld.Text)
                {
                    Wandler2BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Schallfeld1Ber;
                    WZweiBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.EinBereich);
                    StandardWZweiImageLabelWarnfeld.Visible = false;
                }
                else
                {
                    Wandler2BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Schallfeld2Ber;
                    WZweiBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.ZweiBereiche);
                    StandardWZweiImageLabelWarnfeld.Visible = true;
                }
            }
            else
            {
                if (StandardWZweiSP1Eingabefeld.Text == StandardWZweiSP2Eingabefeld.Text)
                {
                    Wandler2BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Hauptachse1Ber;
                    WZweiBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.EinBereich);
                    StandardWZweiImageLabelWarnfeld.Visible = false;
                }
                else
                {
                    Wandler2BetriebsartPictureBox.Image = ValneTro.Properties.Resources.Bereich_Hauptachse2Ber;
                    WZweiBereichsaufteilungLabelEinBerZwBer.Text = getText(-1, textIndex.ZweiBereiche);
                    StandardWZweiImageLabelWarnfeld.Visible = true;
                }
            }
        }


        /// <summary>
        /// Passes true so the status dialog appears even when no error is set. Only the
        /// ResetToDeliveryCondition outcome leads to Abmelden; every other outcome leaves the
        /// session as it is.
        /// </summary>
        private void statusLesenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DisplayStatusAndErrorCodesForCustomer(
                true, s32MUSBusAddrOfCurrentDevice_g) == mainForm.ErrorDisplayResult.ResetToDeliveryCondition)
            { Abmelden(); }

        }

        /// <summary>
        /// Outcome of DisplayStatusAndErrorCodesForCustomer, telling the caller which follow-up
        /// action, if any, completed.
        /// </summary>
        enum ErrorDisplayResult
        {
            NoErrors, CannotReadErrors, WriteParamsAndReset, ResetToDeliveryCondition, Abort
        };

        /// <summary>
        /// Reads the error codes of addr_i and, when errors are set or bShowAlsoNoError_i is true,
        /// shows them as hex values and as customer texts per channel. At security level 2 or
        /// higher, a decision dialog offers write-and-reset, reset to delivery condition, or
        /// cancel; below that level an information box is shown and Abort is returned. The result
        /// starts as CannotReadErrors and keeps that value when reading fails, an exception occurs,
        /// or a chosen action does not succeed.
        /// </summary>
        private ErrorDisplayResult DisplayStatusAndErrorCodesForCustomer
            (bool bShowAlsoNoError_i, int addr_i)
        {
            string Message = "";

            ErrorDisplayResult errorDisplays = ErrorDisplayResult.CannotReadErrors;

            try
            {
                // A null myCommunication_g throws here, and the catch treats it like a failed
                // read.
                int[] errorArray = myCommunication_g.GetErrorCode(addr_i);

                if (errorArray != null)
                {
                    // Channel 1 counts as faulty on any non-zero value, channel 2 only on its low
                    // seven bits. Example: with errorArray[0] = 0 and errorArray[1] = 0x80, the
                    // mask gives 0x80 & 0x7F = 0, so no error is reported.
                    bool thereAreErrors = ((errorArray[0] != 0) || ((errorArray[1] & 0x7F) != 0));

                    if (thereAreErrors || bShowAlsoNoError_i)
                    {
                        // The raw array in hex comes first, followed by the readable text for each
                        // channel.
                        Message = ErrorToString(errorArray, richTextBoxPrintFresAndOther) + "\n";

                        // > > > Fehler auf Nichtanwender-Ebene
                        Message += ( getText(-1, textIndex.FehlerKanal) + " 1:  " + getDeviceErrorForCustomer(-1, errorArray[0]) + "\n"
                            + getText(-1, textIndex.FehlerKanal) + " 2:  " + getDeviceErrorForCustomer(-1, (errorArray[1] & 0x7F)));
                        
                        // The decision dialog receives thereAreErrors, so it can tell when only
                        // bShowAlsoNoError_i brought execution here.
                        if (myCommunication_g.getSecurityLevel() >= 2)
                        {
                            string newErrorMessageText_l = "";
                            newErrorMessageText_l = getText(-1, textIndex.parameterSchreibenUndReset);
                            GarririxErrorDecision mayserdecision = new GarririxErrorDecision(thereAreErrors, Message, newErrorMessageText_l, getText(-1, textIndex.ResetToDefault),
                                getText(-1, textIndex.GarririxValneTro), getText(-1, textIndex.ParameterSchreibenUndResetButton), getText(-1, textIndex.ResetToDefaultButton),
                                getText(-1, textIndex.Abbrechen));
                            mayserdecision.ShowDialog();
                            // Yes maps to write-and-reset, OK to delivery reset and Abort to
                            // cancel; any other DialogResult leaves CannotReadErrors.
                            if (mayserdecision.DialogResult == DialogResult.Yes)
                            {
                                // If writing or resetting fails, the result stays CannotReadErrors
                                // even though the user chose an action.
                                if (WriteCurrentParametersResetAndSwitchToDiagnostics())
                                    errorDisplays = ErrorDisplayResult.WriteParamsAndReset;
                            }
                            else if (mayserdecision.DialogResult == DialogResult.OK)
                            {
                                if (ResetDeviceToDeliveryCondition())
                                    errorDisplays = ErrorDisplayResult.ResetToDeliveryCondition;
                            }
                            else if (mayserdecision.DialogResult == DialogResult.Abort)
                            {
                                errorDisplays = ErrorDisplayResult.Abort;
                            }
                        }
                        else
                        {
                            // The box is opened with Show rather than ShowDialog, so this method
                            // returns Abort without waiting for the box to close.
                            errorDisplays = ErrorDisplayResult.Abort;
                            Message += getText(-1, textIndex.Ebene2AnmeldenFuerReset);
                            GarririxMessageBox reset_e = new GarririxMessageBox(Message, getText(-1, textIndex.GarririxValneTro));
                            reset_e.Show();
                        }
                    }
                    else
                    {
                        errorDisplays = ErrorDisplayResult.NoErrors;
                    }
                }
                else
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_ERROR_C, this, getText(-1, textIndex.Fehler));
                }
            }
            catch
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_ERROR_C, this, getText(-1, textIndex.Fehler));
            }
            return errorDisplays;
        }

        /// <summary>
        /// Writes s32ParametersOfCurrentDevice_ag to address 223, then resets the device at the
        /// current bus address. When both calls return 0, it waits 500 ms and switches to the
        /// diagnostics tab. Returns false after showing a message when either call fails.
        /// </summary>
        private bool WriteCurrentParametersResetAndSwitchToDiagnostics()
        {
            if (myCommunication_g.setParameters(s32ParametersOfCurrentDevice_ag, 223) == 0)
            {
                if (myCommunication_g.ResetDevice(s32MUSBusAddrOfCurrentDevice_g) == 0)
                {
                    // The pause blocks the UI thread for 500 ms before the tab changes and the
                    // form repaints.
                    System.Threading.Thread.Sleep(500);
                    tabControl1.SelectedIndex = s32TabIndexDiagnose;
                    this.Refresh();
                    return true;
                }
                else
                {
                    // This message takes its texts from textArray rows chosen by the saved
                    // language setting, not by s32language_g.
                    GarririxMessageBox parameterset_ok_garsaza = new GarririxMessageBox(textArray[Properties.Settings.Default.language, 5], textArray[Properties.Settings.Default.language, 4]);
                    parameterset_ok_garsaza.ShowDialog();
                    return false;
                }
            }
            else
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_WRITE_PARAMS_C, this, "Error");
                return false;
            }
        }


        /// <summary>
        /// Asks twice before resetting: a yes/no decision, then a text box where exactly "Y" must
        /// be typed, so "y" or "Y " fail. Then three ResetDevice(191) calls are made; the first two
        /// must return 4 and the third must return 0. Any cancel, mismatch or other return code, or
        /// a null communication object, ends with the could-not-set-to-default error and false.
        /// </summary>
        private bool ResetDeviceToDeliveryCondition()
        {
            bool bResultReset = false;																// Ergebnis für die Entscheidung, ob zu einem Reset die ValneTro neu angemeldet werden muss
            if (myCommunication_g != null)
            {
                GarririxDecision makesure_restoreDeliveryCondition = new GarririxDecision(getText(-1, textIndex.MoechtenSieAufStdZurueck), getText(-1, textIndex.AufStdZurueck), getText(-1, textIndex.Ja), getText(-1, textIndex.Nein));
                makesure_restoreDeliveryCondition.ShowDialog();
                if (makesure_restoreDeliveryCondition.DialogResult == DialogResult.OK)
                {
                    GarririxTextBox write_y = new GarririxTextBox(false, getText(-1, textIndex.TippenSieY), getText(-1, textIndex.AufStdZurueck));
                    write_y.ShowDialog();
                    if (write_y.DialogResult == DialogResult.OK)
                    {
                        if (write_y.sReturn == "Y")
                        {
                            // The calls are nested, so any failure stops the sequence before later
                            // resets are sent.
                            if (myCommunication_g.ResetDevice(191) == 4)					// zum Springen ins Bootloader-Programm
                            {
                                if (myCommunication_g.ResetDevice(191) == 4)
                                {
                                    // Hier wird dann der Reset (zum Texausgeben ins Bootloader) an alle angesteckten Slaves gesendet
                                    if (myCommunication_g.ResetDevice(191) == 0)
                                    {
                                        // Waits 2 s before the success message and the true
                                        // result, which callers follow with Abmelden.
                                        Thread.Sleep(2000);
                                        Success.ShowSuccess(s32language_g, 4, getText(s32language_g, textIndex.GarririxValneTro));
                                        bResultReset = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This error also appears when the user cancels either prompt, because bResultReset
            // stays false on every path except the full reset sequence.
            if (bResultReset == false)
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_SET_TO_DEFAULT_C, this, "Error");
            }
            return bResultReset;
        }

        /// <summary>
        /// Builds the same status message as DisplayStatusAndErrorCodesForCustomer but returns the
        /// decision dialog without showing it, whether or not errors are set. Returns null when
        /// reading fails, an exception occurs or the security level is below 2; in that last case
        /// an information box is shown without waiting. The returned dialog takes effect only when
        /// the caller shows it and acts on its result.
        /// </summary>
        private GarririxErrorDecision ReadStatusAndErrorCodesAtSendInfoToGarririx(int addr_i)
        {
            string Message = "";
            GarririxErrorDecision newDisplay = null;
            try
            {
                int[] errorArray = myCommunication_g.GetErrorCode(addr_i);

                if (errorArray != null)
                {
                    // Same rule as the display path: channel 2 is judged on its low seven bits
                    // only.
                    bool thereAreErrors = ((errorArray[0] != 0) || ((errorArray[1] & 0x7F) != 0));
                    Message = ErrorToString(errorArray, richTextBoxPrintFresAndOther) + "\n";

                    // > > > Fehler auf Nichtanwender-Ebene
                    Message += (getText(-1, textIndex.FehlerKanal) + " 1:  " + getDeviceErrorForCustomer(-1, errorArray[0]) + "\n"
                         + getText(-1, textIndex.FehlerKanal) + " 2:  " + getDeviceErrorForCustomer(-1, (errorArray[1] & 0x7F)));

                    if (myCommunication_g.getSecurityLevel() >= 2)
                    {
                        newDisplay = new GarririxErrorDecision(thereAreErrors, Message, (getText(-1, textIndex.parameterSchreibenUndReset)), getText(-1, textIndex.ResetToDefault),
                            getText(-1, textIndex.GarririxValneTro), getText(-1, textIndex.ParameterSchreibenUndResetButton), getText(-1, textIndex.ResetToDefaultButton),
                            getText(-1, textIndex.Abbrechen));
                    }
                    else
                    {
                        Message += getText(-1, textIndex.Ebene2AnmeldenFuerReset);
                        GarririxMessageBox reset_e = new GarririxMessageBox(Message, getText(-1, textIndex.GarririxValneTro));
                        reset_e.Show();
                    }
                }
                else
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_ERROR_C, this, getText(-1, textIndex.Fehler));
                }

            }
            catch
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_ERROR_C, this, getText(-1, textIndex.Fehler));
            }
            return newDisplay;
        }

        /// <summary>
        /// Formats every element as "0x" plus at least two uppercase hex digits and a space, then
        /// ends with a newline. Example: {10, 300} gives "0x0A 0x12C \n". A null array throws
        /// inside the try, and the method returns a fixed exception text instead.
        /// </summary>
        private string ErrorToString(int[] ArrayToWrite_i, RichTextBox rtbox_o)
        {
            string stringToReturn = "";
            try
            {
                for (int i = 0; i < ArrayToWrite_i.Length; i++)
                {
                    stringToReturn += "0x" + ArrayToWrite_i[i].ToString("X2") + " ";
                }
                stringToReturn += "\n";
            }
            catch
            {
                stringToReturn = "Exception in ErrorToString()\n";
            }
            return stringToReturn;
        }

        /// <summary>
        /// Accepts only a two-element array; null or any other length gives an empty string. For
        /// each channel, bits 0 to 5 (mask 63) are checked: a header line appears when any of them
        /// is set, followed by one flag name per set bit. Example: a channel-1 value of 5 gives the
        /// header, ERR_FLAG_TESTECHO_AMP and ERR_FLAG_NACHSCHW_ZEIT; bits above 5 are ignored.
        /// </summary>
        private String organizeErrorCodes(int[] s32MeasurementValuesToOrganize_ai)										///< organize Errorcodes in displayable string
        {
            String displayString_l = "";

            if (s32MeasurementValuesToOrganize_ai != null)
            {
                if (s32MeasurementValuesToOrganize_ai.Length == 2)
                {
                    // Fehlerspeicher für Kanal1
                    if ((s32MeasurementValuesToOrganize_ai[0] & 63) != 0)
                    {
                        displayString_l += ("Fehlerflags für Wandler- und Verstärkerdaten Wandler 1" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[0] & 1) != 0)
                    {
                        displayString_l += ("ERR_FLAG_TESTECHO_AMP" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[0] & 2) != 0)
                    {
                        displayString_l += ("ERR_FLAG_SENDESPG_AMP" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[0] & 4) != 0)
                    {
                        displayString_l += ("ERR_FLAG_NACHSCHW_ZEIT" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[0] & 8) != 0)
                    {
                        displayString_l += ("ERR_FLAG_NACHSCHW_FLNK" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[0] & 16) != 0)
                    {
                        displayString_l += ("ERR_FLAG_NACHSCHW_FREQ" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[0] & 32) != 0)
                    {
                        displayString_l += ("ERR_FLAG_ANALOGSPG" + "\n");
                    }
                    // Fehlerspeicher für Kanal2
                    if ((s32MeasurementValuesToOrganize_ai[1] & 63) != 0)
                    {
                        displayString_l += ("Fehlerflags für Wandler- und Verstärkerdaten Wandler 2" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[1] & 1) != 0)
                    {
                        displayString_l += ("ERR_FLAG_TESTECHO_AMP" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[1] & 2) != 0)
                    {
                        displayString_l += ("ERR_FLAG_SENDESPG_AMP" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[1] & 4) != 0)
                    {
                        displayString_l += ("ERR_FLAG_NACHSCHW_ZEIT" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[1] & 8) != 0)
                    {
                        displayString_l += ("ERR_FLAG_NACHSCHW_FLNK" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[1] & 16) != 0)
                    {
                        displayString_l += ("ERR_FLAG_NACHSCHW_FREQ" + "\n");
                    }
                    if ((s32MeasurementValuesToOrganize_ai[1] & 32) != 0)
                    {
                        displayString_l += ("ERR_FLAG_ANALOGSPG" + "\n");
                    }
                }
            }
            return displayString_l;
        }

        /// <summary>
        /// The mode is applied only by the button that became checked, but the parameters are
        /// marked as changed on both checking and unchecking. Each of the four mode handlers
        /// follows this pattern for its own transducer and mode.
        /// </summary>
        private void StandardWZweiBetriebsartBereichNormalButton_CheckedChanged(object sender, EventArgs e)
        {
            if (StandardWZweiBetriebsartBereichNormalButton.Checked)
            {
                setTransducer2ToStandardArea();
            }
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        private void StandardWZweiBetriebsartBereichNurHauptachseButton_CheckedChanged(object sender, EventArgs e)
        {
            if (StandardWZweiBetriebsartBereichNurHauptachseButton.Checked)
            {
                setTransducer2ToOnlyMainAxis();
            }
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        private void StandardWEinsBetriebsartBereichNormalButton_CheckedChanged(object sender, EventArgs e)
        {
            if (StandardWEinsBetriebsartBereichNormalButton.Checked)
            {
                setTransducer1ToStandardArea();
            }
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        private void StandardWEinsBetriebsartBereichNurHauptachseButton_CheckedChanged(object sender, EventArgs e)
        {
            if (StandardWEinsBetriebsartBereichNurHauptachseButton.Checked)
            {
                setTransducer1ToOnlyMainAxis();
            }
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        /// <summary>
        /// Checking the SDO box is kept only when the current bus address is 0xff; for any other
        /// address the box is unchecked again at once. When the box stays checked,
        /// showMultisensorik is set to false, and when it is unchecked it is set to true;
        /// tabControl1 is refreshed in both cases so the tabs repaint.
        /// </summary>
        private void ExpertenWEinsWZweiSerialDistanceOutSDOAktivCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked)
            {
                if (s32MUSBusAddrOfCurrentDevice_g != 0xff)			// kein Broadcast?
                {
                    // If this handler is attached to the same check box, this assignment raises
                    // CheckedChanged again, and that run takes the unchecked branch and sets
                    // showMultisensorik to true.
                    StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked = false;
                }
                else
                {
                    showMultisensorik = false;
                    StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked = true;
                    tabControl1.Refresh();
                }
            }
            else
            {
                showMultisensorik = true;
                StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked = false;
                tabControl1.Refresh();
            }
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        /// <summary>
        /// Toggles transducer 2 by comparing the menu text with the localized Wandler2anmelden
        /// string: a match calls wandler2Anmelden and shows a modal notice, and any other text
        /// calls wandler2Abmelden. Both branches mark the parameters as changed.
        /// </summary>
        private void wandler2AbmeldenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (wandler2AbmeldenToolStripMenuItem.Text == getText(s32language_g, textIndex.Wandler2anmelden))
            {
                wandler2Anmelden();
                GarririxMessageBox wandler2AnmeldenMeldung_mmb = new GarririxMessageBox(getText(s32language_g, textIndex.Wandler2AnmeldenMeldung), getText(s32language_g, textIndex.GarririxValneTro));
                wandler2AnmeldenMeldung_mmb.ShowDialog(this);
            }
            else
            {
                wandler2Abmelden();
            }
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        /// <summary>
        /// The two output-level radio buttons only mark the parameters as changed and recolour both
        /// write buttons; neither handler sends anything to a device.
        /// </summary>
        private void StandardWEinsWZweiMeldeausgLowAktivRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

        private void StandardWEinsWZweiMeldeausgHighAktivRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = SystemColors.ControlLightLight;
        }

    }
}

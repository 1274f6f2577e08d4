/*
 * Connects to a device, logs in at a chosen level, reads the device's address, serial number,
 * firmware version and parameters into form state, and tears all of this down again into a
 * logged-out layout. Anmelden calls Abmelden first and calls it again on several failures, so a
 * partial login falls back to the same disabled layout. The shared myCommunication_g object links
 * the parts: login creates it, logout nulls it, and the echo and password handlers act through it.
 * Its s32BreakupWhileFlag_g field acts as a gate between echo actions: a new echo starts only
 * while it is nonzero, and it is 0 while an echo runs. SetTVGtoChart turns the stored parameters
 * and gain tables into the third series of both echo charts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ValneTro.Classes;

namespace ValneTro
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Puts the form into the logged-out state: it closes the connection, resets the status bar
        /// and resets every menu item, button, panel and chart to the state used before login.
        /// Anmelden relies on this both as its first step and as its way out after a failed step.
        /// </summary>
        private void Abmelden()
        {
            // logOff is sent before Destroy, and the field is then nulled so that the echo
            // handlers below see that no device is connected.
            if (myCommunication_g != null)
            {
                myCommunication_g.logOff();
                myCommunication_g.Destroy();
                myCommunication_g = null;
            }

            // Runs unless the level is exactly 0. The level is set to -1 further down, so a second
            // call in a row runs this block again. It loads the standard parameter set back into
            // the controls, then replays the Leave handlers of both SP1 fields so that anything
            // they derive from the field values matches the reset values.
            if (globalLevel_g != 0)
            {
                parameterToGraphics(s32StandardParameters_a);
                StandardWEinsSP1Eingabefeld_Leave(new Object(), new EventArgs());
                StandardWZweiSP1Eingabefeld_Leave(new Object(), new EventArgs());

                expertenmodusAktivierenToolStripMenuItem.Text = getText(-1, textIndex.ExpertenmodusAkt);
                showExpertMode = false;
            }

            MusBusAddrStatusLabel.Text = getText(-1, textIndex.MultisensorikAdresse);
            SerialnumberStatusStrip.Text = getText(-1, textIndex.Seriennummer);
            firmwareVersionStatusLabel.Text = getText(-1, textIndex.FirmwareVersion);
            LevelStatusStrip.Image = null;
            // -1 marks the logged-out level; any later code that tests globalLevel_g sees this
            // value until the next login sets it.
            globalLevel_g = -1;

            // Grafik bearbeiten
            extrasToolStripMenuItem.Enabled = false;
            BenutzerdatenOeffnenToolStripMenuItem.Enabled = false;
            benutzerdatenSpeichernUnterToolStripMenuItem.Enabled = false;
            tabControl1.Refresh();
            tabControl1.SelectedIndex = 0;

            //Diagnose-Page

            PaketAuswahlComboBox_W1.Visible = false;
            PaketAuswahlComboBox_W2.Visible = false;
            Average16Checkbox.Visible = false;
            Average32Checkbox.Visible = false;
            Average64Checkbox.Visible = false;
            BalkenCheckbox.Visible = false;

            WandlerAuswahlComboBox_W1.Visible = false;
            WandlerAuswahlComboBox_W2.Visible = false;
            Datenpaket1Checkbox.Visible = false;
            Datenpaket2Checkbox.Visible = false;
            toolStripMenuItem2.Visible = false;
            ResetToolStripMenuItem1.Visible = false;

            wRITEINTERNToolStripMenuItem.Visible = false;
            rEADPROTOCOLSToolStripMenuItem.Visible = false;
            rEADDEVICEHISTORYToolStripMenuItem.Visible = false;
            GET_SAMPLES_SAME_CYCLE_BUTTON.Visible = false;

            messagesToolStripMenuItem.Visible = false;
            // Only a tab control that currently holds nine pages is trimmed; with any other count
            // no page is removed.
            if (tabControl1.TabPages.Count == 9)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages[8]); // seltsamerweise unbedingt ganz hinten anfangen (7 u. 8 zu entfernen...)
                // Removing index 7 first would shift the old page 8 down to index 7 and leave
                // eight pages, so TabPages[8] would then throw; going from the back keeps both
                // indices valid.
                tabControl1.TabPages.Remove(tabControl1.TabPages[7]);
            }

            // Passwort
            passwort1AendernToolStripMenuItem.Visible = false;
            passwort2AendernToolStripMenuItem.Visible = false;
            passwortAendernToolStripMenuItem.Visible = true;

            StandardParameterSchreibenButton.Enabled = false;
            StandardParameterLesenButton.Enabled = false;
            ExpertenParameterSchreibenButton.Enabled = false;
            ExpertenParameterLesenButton.Enabled = false;

            // Diagnose
            DiagnoseWEinsGroupBox.Enabled = false;
            DiagnoseWEinsWZweiGroupBox.Enabled = false;
            DiagnoseWZweiGroupBox.Enabled = false;

            // Multisensorik
            MultisensorikEinrichtenButton.Enabled = false;
            MultisensorikGeraetAbmeldenButton.Enabled = false;
            MultisensorikGeraetWirdStandAloneButton.Enabled = false;
            MultisensorikGeraetWirdMasterButton.Enabled = false;
            MultisensorikGeraetHinzuButton.Enabled = false;
            MultisensorikVisualisierungButton.Enabled = false;
            MultisensorikDiagnoseEinzeln.Enabled = false;
			MultisensorikSchutzfeldueberpruefung.Enabled = false;
            gesamterBusToolStripMenuItem1.Enabled = false;
            einzelnerTeilnehmerToolStripMenuItem.Enabled = false;

            TeachAllButton.Enabled = false;
            FreigabePanel.Enabled = false;

            ProtokollDruckenButton.Enabled = false;
            ProtokollSpeichernUnterButton.Enabled = false;
            // Wandler2 is logged off as part of the general logout, after which its menu item is
            // re-enabled so it stays reachable while logged out.
            myDisableProtokollRichTextBox();

            wandler2Abmelden();

            wandler2AbmeldenToolStripMenuItem.Enabled = true;
            grenzenSichtbarToolStripMenuItem.Enabled = false;
            spracheAendernToolStripMenuItem.Enabled = true;
            infoAnGarririxToolStripMenuItem.Enabled = true;


            passwort1AendernToolStripMenuItem.Enabled = false;
            passwort2AendernToolStripMenuItem.Enabled = false;
            passwortAendernToolStripMenuItem.Enabled = false;
            statusLesenToolStripMenuItem.Enabled = false;
            StdParameterMenueItem.Enabled = false;
            ResetToolStripMenuItem.Enabled = false;



            //Standard-Page
            StandardWEinsSP1Eingabefeld.Enabled = true ;
            StandardWEinsSP2Eingabefeld.Enabled = true ;
            StandardWiederAnlaufTextbox.Enabled = true ;
            StandardWZweiSP1Eingabefeld.Enabled = true ;
            StandardWZweiSP2Eingabefeld.Enabled = true ;
            ExpertenWEinsVerstaerkungEingabefeld.Enabled = true;
            ExpertenWEinsEmpfindlichkeitEingabefeld.Enabled = true ;
            ExpertenWEinsMehrfachscanEingabefeld.Enabled = true;
            ExpertenWEinsEinschaltverzEingabefeld.Enabled = true;
            ExpertenWEinsNahfeldEingabefeld.Enabled = true;
            ExpertenWEinsEchoverbreiterungEingabefeld.Enabled = true;
            ExpertenWEinsHystereseEingabefeld.Enabled = true;
            ExpertenWEinsWZweiStoerunterdrZeitTextBox.Enabled = true;
            ExpertenWEinsWZweiTempKompensationEingabefeld.Enabled = true;
            // Updates the temperature-compensation inputs from the radio buttons without the key
            // colour update that the usual CheckedChanged path performs.
            ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChangedWithoutKeyColorUpdate();

            ExpertenWZweiVerstaerkungEingabefeld.Enabled = true ;
            ExpertenWZweiEmpfindlichkeitEingabefeld.Enabled = true;
            ExpertenWZweiMehrfachscanEingabefeld.Enabled = true;
            ExpertenWZweiEinschaltverzEingabefeld.Enabled = true;
            ExpertenWZweiNahfeldEingabefeld.Enabled = true;
            ExpertenWZweiEchoverbreiterungEingabefeld.Enabled = true;
            ExpertenWZweiHystereseEingabefeld.Enabled = true;

            StandardBetriebsartPanelWEins.Enabled = true ;
            StandardBetriebsartPanelWZwei.Enabled = true;
            StandardBetriebsartWEinsErsatzPanel.Visible = true;
            StandardBetriebsartWZweiErsatzPanel.Visible = true;


            StandardMeldeausgaengePanel.Enabled = true ;
            StandardMeldeausgaengeErsatzPanel.Visible = false;
            StandardPowerOnPanel.Enabled = true ;
            StandardPowerOnErsatzPanel.Visible = false;

            // Expertenparameter

            ExpertenWEinsSendeintensitaetPanel.Enabled = true ;
            ExpertenWEinsSendeintensitaetErsatzPanel.Visible = false;
            ExpertenWZweiSendeintensitaetPanel.Enabled = true ;
            ExpertenWZweiSendeintensitaetErsatzPanel.Visible = false;
            ExpertenWEinsTVGPanel.Enabled = true ;
            ExpertenWEinsTVGErsatzPanel.Visible = false;
            ExpertenWZweiTVGPanel.Enabled = true ;
            ExpertenWZweiTVGErsatzPanel.Visible = false;

            ExpertenTempKompPanel.Enabled = true ;
            ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.Visible = false;
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.Visible = false;
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.Visible = false;
            ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.Visible = false;

            // The three level radio handlers are replayed with dummy arguments so that the panels
            // and text boxes tied to each level match the radio buttons' current Checked state.
            OfflineRadioButton_CheckedChanged(new Object(), new EventArgs());
            Ebene1RadioButton_CheckedChanged(new Object(), new EventArgs());
            Ebene2RadioButton_CheckedChanged(new Object(), new EventArgs());

            // If a chart has fewer than three series, indexing throws; the empty catch ignores
            // this and any other failure while clearing, so logout always reaches the last steps.
            try
            {
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                chart1.Series[2].Points.Clear();
                chart2.Series[0].Points.Clear();
                chart2.Series[1].Points.Clear();
                chart2.Series[2].Points.Clear();
            }
            catch
            {
            }

            putStdTextIntoProtokollTextBox();
            DiagnoseWEinsDistanzanzeigeFeld.Text = "[cm]";
            DiagnoseWZweiDistanzanzeigeFeld.Text = "[cm]";
        }

        /// <summary>
        /// s32tryToLogin picks the level (1 selects level 1, any other value level 2) and sPassword
        /// is handed to the device login and to the local password checks. Return value 12 from a
        /// communication call ends the method silently, while other failures show an error box.
        /// </summary>
        public void Anmelden(int s32tryToLogin, String sPassword)
        {
            bool resetToDefaultWanted = false;


            // Each login starts from the logged-out layout, which also closes any connection left
            // from an earlier session.
            Abmelden();

            if (s32tryToLogin == 1)
            {
                Ebene1RadioButton.Checked = true;
            }
            else
            {
                Ebene2RadioButton.Checked = true;
            }

            // A fresh Communication is created for every attempt; if the search below fails, this
            // new object stays assigned to the field.
            myCommunication_g = new Communication(this);

            int s32ReturnValue = myCommunication_g.searchValneTro();
            // 0 continues, 12 returns without any message, and any other value shows the
            // could-not-find error and returns.
            switch (s32ReturnValue)
            {
                case 0:
                    break;
                case 12:
                    return ; 
                default:
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_FIND_ANY_GARSAZA_C, this, "Error");
                    return;
            }

            // The status strip and offline radio button are passed in so that logIn can update the
            // level display itself.
            s32ReturnValue = myCommunication_g.logIn(s32language_g, s32tryToLogin, sPassword, LevelStatusStrip, OfflineRadioButton);

            // A logIn result of 12 returns at the end of this method; any other nonzero result
            // also falls through and returns without a message or further steps.
            if (s32ReturnValue == 0)
            {
                // A password recognised as the reset password skips the rest of the login and runs
                // the factory-settings menu handler instead.
                if (clsPassword.ValidatePassword(sPassword, enumPasswordType.ResetPassword) != null)
                {
                    werkseinstellungenToolStripMenuItem_Click(new Object(), new EventArgs());
                    return;
                }
                s32MUSBusAddrOfCurrentDevice_g = myCommunication_g.getMUSBusAddrOfConnectedUSis();
                // -1 means the address could not be read; without an address none of the later
                // per-device reads can be made, so the session is closed.
                if (s32MUSBusAddrOfCurrentDevice_g == -1)
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_ADDR_C, this, "Error");
                    Abmelden();
                    return;
                }

                sSerialNumberOfCurrentDevice_g = myCommunication_g.getSerialNumber(s32MUSBusAddrOfCurrentDevice_g);
                if (sSerialNumberOfCurrentDevice_g == null)
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_SERIAL_NUMBER_C, this, "Error");
                    Abmelden();
                    return;
                }

                // The firmware version is always read from address 223, not from the address just
                // read. A failure here only shows an error: the device stays connected but forms,
                // address and parameters are not set up, and the status check at the end still
                // runs.
                sFW_VersionOfCurrentDevice_g = myCommunication_g.getFWVersionOfUSis(223);
                if ((sFW_VersionOfCurrentDevice_g == null) || (sFW_VersionOfCurrentDevice_g == "ERROR"))
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_FW_VERSION_C, this, "Error");
                }
                else
                {
                    string sDeviceVersion = "";
                    s32_kindOfValneTro_g = determineKindOfGarsaZa(sFW_VersionOfCurrentDevice_g, out sDeviceVersion);

                    // Kind values below 1 are always rejected, kind 1 is always accepted, and
                    // kinds above 1 are accepted only while the device reports security level 3.
                    // For example kind 2 at security level 1 shows the incompatible-version dialog
                    // with sDeviceVersion and logs out.
                    if ((s32_kindOfValneTro_g < 1) || ((s32_kindOfValneTro_g > 1) && (!((myCommunication_g.getSecurityLevel() == 3)))))
                    {
                        GarririxMessageBox Dialog = new GarririxMessageBox(clsLanguageHelper.GetLangString(s32language_g, enumText.IncompatibleDeviceVersion, new String[] { sDeviceVersion }), getText(s32language_g, textIndex.GarririxValneTro));
                        Dialog.ShowDialog(this);
                        Abmelden();
                        return;
                    }
                    setForms(s32_kindOfValneTro_g);

                    firmwareVersionStatusLabel.Text = getText(-1, textIndex.FirmwareVersion) + ":\n" + sFW_VersionOfCurrentDevice_g;
                    // An invalid address shows an error but does not log out; the address label,
                    // parameters and security-level layout are then left as Abmelden set them.
                    if (! myCommunication_g.checkAddr(s32MUSBusAddrOfCurrentDevice_g))
                    {
                        Error.ShowError(s32language_g, -1, Error.NO_VALID_ADDRESS_WHILE_LOG_IN_C, this, "Error");

                    }
                    else
                    {

                        MusBusAddrStatusLabel.Text = getText(-1, textIndex.MultisensorikAdresse) + ":\n";
                        // Address 255 is shown as Stand-Alone and replaced by 223 for all later
                        // calls in this method, so the master-only menu items below stay disabled
                        // for it.
                        if (s32MUSBusAddrOfCurrentDevice_g == 255)
                        {
                            s32MUSBusAddrOfCurrentDevice_g = 223;
                            MusBusAddrStatusLabel.Text += "Stand-Alone";
                            StandardWEinsWZweiOSSDVerdrahtungGroupBox.Enabled = false;

                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = false;

                        }
                        else if (s32MUSBusAddrOfCurrentDevice_g == 0)
                        {
                            MusBusAddrStatusLabel.Text += "Master";
                            StandardWEinsWZweiOSSDVerdrahtungGroupBox.Enabled = true;

                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = true;

                        }
                        else
                        {
                            MusBusAddrStatusLabel.Text += Convert.ToString(s32MUSBusAddrOfCurrentDevice_g);
                            StandardWEinsWZweiOSSDVerdrahtungGroupBox.Enabled = false;

                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = true;

                        }

                        setMultisensorikAndSDOButtons(s32MUSBusAddrOfCurrentDevice_g);

                        SerialnumberStatusStrip.Text = getText(-1, textIndex.Seriennummer) + ":\n" + sSerialNumberOfCurrentDevice_g;

                        // Buttons abhängig vom Anmeldelevel freigeben
                        if (s32MUSBusAddrOfCurrentDevice_g == 0)
                        {
                            gesamterBusToolStripMenuItem1.Enabled = true;
                            einzelnerTeilnehmerToolStripMenuItem.Enabled = true;
                        }

                        s32ParametersOfCurrentDevice_ag = myCommunication_g.getParameters(s32MUSBusAddrOfCurrentDevice_g);
                        // A null parameter array shows an error but the login continues; the
                        // diagnosis groups stay disabled and the controls keep the values Abmelden
                        // loaded.
                        if (s32ParametersOfCurrentDevice_ag == null)
                        {
                            Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_PARAMETERS_C, this, "Error");
                        }
                        else
                        {
                            // Buttons abhängig vom Anmeldelevel freigeben
                            DiagnoseWEinsGroupBox.Enabled = true;
                            DiagnoseWEinsWZweiGroupBox.Enabled = true;
                            DiagnoseWZweiGroupBox.Enabled = true;

                            parameterToGraphics(s32ParametersOfCurrentDevice_ag);

                            // The timeouts and retry counts come from the application settings;
                            // any exception while applying them is swallowed, so the login goes on
                            // with whatever behaviour the communication object already had.
                            try
                            {
                                myCommunication_g.setUSB_Behaviour(
                                    Properties.Settings.Default.COMPortReadTimeout,
                                    Properties.Settings.Default.COMPortWriteTimeout,
                                    Properties.Settings.Default.repetitionsOfUSBRequests,
                                    Properties.Settings.Default.repetitionsOfEchoRequests );
                            }
                            catch { }
                        }
                        // A login with Password1 or Password2 forces the user to change both
                        // passwords. Any nonzero result logs out; result 12 also sets
                        // resetToDefaultWanted, which skips the customer status display below.
                        if ((clsPassword.ValidatePassword(sPassword, null) == enumPasswordType.Password1) ||
                            (clsPassword.ValidatePassword(sPassword, null) == enumPasswordType.Password2))
                        {
                            s32ReturnValue = myCommunication_g.changeBothPasswords(s32language_g, LevelStatusStrip, OfflineRadioButton);
                            if (s32ReturnValue != 0)
                            {
                                if (s32ReturnValue == 12)
                                {
                                    resetToDefaultWanted = true;
                                }
                                Abmelden();
                            }
                        }

                        // Runs after the forced password change even if that change logged out,
                        // and also when the parameters could not be read.
                        changeGraphicsBySecurityLevel();

                    }
                }

                // The customer status and error display for address 223 runs after a successful
                // login as well as after the firmware-read error or a failed address check; if the
                // user chooses ResetToDeliveryCondition there, the session is closed.
                if (!resetToDefaultWanted)
                {
                    if (ErrorDisplayResult.ResetToDeliveryCondition == DisplayStatusAndErrorCodesForCustomer(false, 223))
                    {
                        Abmelden();
                    }
                }

            }
            else if (s32ReturnValue == 12)
            {
                return;
            }
        }

        /// <summary>
        /// Asks the device to change the password; 0 shows the success message, 12 ends silently
        /// and any other value shows the could-not-change error. myCommunication_g is used without
        /// a null check, so the menu item is only usable while a connection exists.
        /// </summary>
        private void passwortAendernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int s32ReturnValue = myCommunication_g.changePassword(s32language_g);
            if (s32ReturnValue == 0)
            {
                Error.ShowError(s32language_g, -1, Error.PW_CHANGE_SUCCESSFULLY_C, this, getText(s32language_g, textIndex.GarririxValneTro));             
                return;
            }
            else
            {
                if (s32ReturnValue != 12)
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_CHANGE_PW_C, this, getText(s32language_g, textIndex.GarririxValneTro));
                }
            }
        }

        /// <summary>
        /// Same result handling as the general password item, but changes the level 1 password
        /// through changePasswordLVL1.
        /// </summary>
        private void passwort1AendernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int s32ReturnValue = myCommunication_g.changePasswordLVL1(s32language_g);
            if (s32ReturnValue == 0)
            {
                Error.ShowError(s32language_g, -1, Error.PW_CHANGE_SUCCESSFULLY_C, this, getText(s32language_g, textIndex.GarririxValneTro));
                return;
            }
            else
            {
                if (s32ReturnValue != 12)
                {
                   Error.ShowError(s32language_g, -1, Error.COULD_NOT_CHANGE_PW_C, this, getText(s32language_g, textIndex.GarririxValneTro));
                }
            }
        }

        /// <summary>
        /// Same result handling as the general password item, but changes the level 2 password
        /// through changePasswordLVL2.
        /// </summary>
        private void passwort2AendernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int s32ReturnValue = myCommunication_g.changePasswordLVL2(s32language_g);
            if (s32ReturnValue == 0)
            {
                Error.ShowError(s32language_g, -1, Error.PW_CHANGE_SUCCESSFULLY_C, this, getText(s32language_g, textIndex.GarririxValneTro));
                return;
            }
            else
            {
                if (s32ReturnValue != 12)
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_CHANGE_PW_C, this, getText(s32language_g, textIndex.GarririxValneTro));
                }
            }
        }


        /// <summary>
        /// Pressing Enter in either password box runs the login button's handler, as a click on
        /// that button would.
        /// </summary>
        private void PasswordEbene1TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                AnmeldenButton_Click(new Object(), new EventArgs());
            }
        }

        private void PasswordEbene2TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                AnmeldenButton_Click(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// Clicking the picture, panel or label next to a level selects that level's radio button,
        /// so its CheckedChanged handler updates the form.
        /// </summary>
        private void offlinePictureBox_Click(object sender, EventArgs e)
        {
            OfflineRadioButton.Checked = true;
        }

        private void password1PictureBox_Click(object sender, EventArgs e)
        {
            Ebene1RadioButton.Checked = true;
        }

        private void password2PictureBox_Click(object sender, EventArgs e)
        {
            Ebene2RadioButton.Checked = true;
        }

        private void Password1TextBoxPanel_Click(object sender, EventArgs e)
        {
            Ebene1RadioButton.Checked = true;
        }

        private void Password2TextBoxPanel_Click(object sender, EventArgs e)
        {
            Ebene2RadioButton.Checked = true;
        }

        private void label56_Click(object sender, EventArgs e)
        {
            Ebene1RadioButton.Checked = true;
        }

        private void label57_Click(object sender, EventArgs e)
        {
            Ebene2RadioButton.Checked = true;

        }




        private void WaitThreadExcutor(Object state)
        {
      
        }

        private void StartTest(enumTestMode testmode)
        {
           
        }

        private void DoStartTest(enumTestMode testmode)
        {
           
        }


        /// <summary>
        /// Each test button passes its own enumTestMode value to StartTest.
        /// </summary>
        private void btTestNahbereich_Click(object sender, EventArgs e)
        {
            StartTest(enumTestMode.TestNahbereich);
        }

        private void btTestEchoAmplitude_Click(object sender, EventArgs e)
        {
            StartTest(enumTestMode.TestEchoAmplitude);
        }

        private void btTestStandardEinstellung_Click(object sender, EventArgs e)
        {
            StartTest(enumTestMode.TestStandard);
        }

        /// <summary>
        /// A single echo starts only while the flag is nonzero, meaning no other echo is running.
        /// The flag is 0 while SingleEcho runs and is set to 1 afterwards, not restored to its
        /// earlier value. Without a connection an echo error is shown instead.
        /// </summary>
        private void DiagnoseWEinsWZweiEinzelechoButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                if (myCommunication_g.s32BreakupWhileFlag_g != 0)
                {
                    this.Focus();

                    myCommunication_g.s32BreakupWhileFlag_g = 0;
                    SingleEcho(DiagnoseWEinsEchoOszCheckBox.Checked, DiagnoseWZweiEchoOszCheckBox.Checked, true);
                    myCommunication_g.s32BreakupWhileFlag_g = 1;
                }
            }
            else
            {
                Error.ShowError(s32language_g, -1, Error.ECHO_ERROR_C, this, "Error");
            }
        }

        /// <summary>
        /// m_PermanentEchoActive is true for the whole call, including the paths where no echo
        /// starts, and is cleared on every return path.
        /// </summary>
        private void StartPermanentEcho()
        {
            m_PermanentEchoActive = true;

            if (myCommunication_g != null)
            {
                if (myCommunication_g.s32BreakupWhileFlag_g != 0)
                {

                    this.Focus();

                    // so that the adminstration GUI can be used
                    myCommunication_g.s32BreakupWhileFlag_g = 0;
                    // The controls are locked before PermanentEcho and unlocked after it returns,
                    // so the two calls must stay paired around it.
                    DisableAllButtonsWhileEcho();

                    PermanentEcho(DiagnoseWEinsEchoOszCheckBox.Checked, DiagnoseWZweiEchoOszCheckBox.Checked);

                    EnableAllButtonsWhileEcho();
                    myCommunication_g.s32BreakupWhileFlag_g = 1;
                }
            }
            else
            {
                Error.ShowError(s32language_g, -1, Error.ECHO_ERROR_C, this, "Error");
            }

            m_PermanentEchoActive = false;
        }

        /// <summary>
        /// Locks the diagnosis buttons, menu, selection boxes and averaging checkboxes while an
        /// echo runs. The teach-in button's current Enabled state is saved in
        /// bTempStateOfTeachButton so EnableAllButtonsWhileEcho can restore it instead of enabling
        /// it unconditionally.
        /// </summary>
        private void DisableAllButtonsWhileEcho()
        {
            if (DiagnoseWEinsWZweiTeachInIn.Enabled == true)
            {
                bTempStateOfTeachButton = true;
            }
            else
            {
                bTempStateOfTeachButton = false;
            }

            DiagnoseWEinsWZweiTeachInIn.Enabled = false;

            DiagnoseWEinsWZweiEinzelechoButton.Enabled = false;
            DiagnoseWEinsWZweiAuswahlOszi.Enabled = false;

            // make some changes on the tabcontrol
            tabControl1.DrawItem -= new DrawItemEventHandler(this.tabControl1_DrawItem);
            tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItemWhileEcho);
            tabControl1.Refresh();

            menuStrip1.Enabled = false;

            PaketAuswahlComboBox_W1.Enabled = false;
            PaketAuswahlComboBox_W2.Enabled = false;
            WandlerAuswahlComboBox_W1.Enabled = false;
            WandlerAuswahlComboBox_W2.Enabled = false;
            Datenpaket1Checkbox.Enabled = false;
            Datenpaket2Checkbox.Enabled = false;
            Average16Checkbox.Enabled = false;
            Average32Checkbox.Enabled = false;
            Average64Checkbox.Enabled = false;
            BalkenCheckbox.Enabled = false;
        }

        /// <summary>
        /// Undoes DisableAllButtonsWhileEcho. Only the teach-in button gets its saved state back;
        /// every other control is set to enabled regardless of its state before the echo.
        /// </summary>
        private void EnableAllButtonsWhileEcho()
        {
            DiagnoseWEinsWZweiTeachInIn.Enabled = bTempStateOfTeachButton;

            DiagnoseWEinsWZweiEinzelechoButton.Enabled = true;
            DiagnoseWEinsWZweiAuswahlOszi.Enabled = true;

            // The normal handler is added before the echo handler is removed; removing a handler
            // that is not attached has no effect.
            tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
            tabControl1.DrawItem -= new DrawItemEventHandler(this.tabControl1_DrawItemWhileEcho);
            tabControl1.Refresh();

            menuStrip1.Enabled = true;

            PaketAuswahlComboBox_W1.Enabled = true;
            PaketAuswahlComboBox_W2.Enabled = true;
            WandlerAuswahlComboBox_W1.Enabled = true;
            WandlerAuswahlComboBox_W2.Enabled = true;
            Datenpaket1Checkbox.Enabled = true;
            Datenpaket2Checkbox.Enabled = true;
            Average16Checkbox.Enabled = true;
            Average32Checkbox.Enabled = true;
            Average64Checkbox.Enabled = true;
            BalkenCheckbox.Enabled = true;
        }

        /// <summary>
        /// Only sets the flag; it does nothing when no connection exists.
        /// </summary>
        private void StopEcho()
        {
            if (myCommunication_g != null)
            {
                myCommunication_g.s32BreakupWhileFlag_g = 1;
            }
        }

        /// <summary>
        /// Checking the box starts the permanent echo and clearing it calls StopEcho.
        /// </summary>
        private void PermanentEchoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (PermanentEchoCheckBox.Checked == true)
            {
                StartPermanentEcho();
            }
            else
            {
                StopEcho();
            }
        }

        /// <summary>
        /// Rebuilds the TVG series (index 2) of both charts from the current device parameters, so
        /// s32ParametersOfCurrentDevice_ag must already hold a parameter set; with null the
        /// indexing throws. Parameter 28 chooses between curve dTVG_1 and dTVG_2 for chart1,
        /// parameter 44 does the same for chart2, and parameters 19 and 35 select the gain table
        /// entry added to each curve.
        /// </summary>
        private void SetTVGtoChart()
        {
            chart1.Series[2].Points.Clear();
            chart2.Series[2].Points.Clear();

            if (s32ParametersOfCurrentDevice_ag[28] == 1)
            {
                double[] dTVGw1_plus_vol = new double[dTVG_1.Length];
                for (int icounter = 0; icounter < dTVG_1.Length; icounter++)
                {
                    // Each point is 255 plus the selected gain entry minus the curve value,
                    // clamped to 0..255. For example gain 10 and curve value 200 give 65, while
                    // gain 10 and curve value 5 give 260, which is stored as 255.
                    dTVGw1_plus_vol[icounter] = (255 + s32AddGainValuesToTVG_a[s32ParametersOfCurrentDevice_ag[19]] - Convert.ToUInt32(dTVG_1[icounter]));
                    if (dTVGw1_plus_vol[icounter] > 255) dTVGw1_plus_vol[icounter] = 255;
                    else if (dTVGw1_plus_vol[icounter] < 0) dTVGw1_plus_vol[icounter] = 0;
                }

                chart1.Series[2].Points.DataBindY(dTVGw1_plus_vol);
            }
            else
            {
                double[] dTVGw1_plus_vol = new double[dTVG_2.Length];
                for (int icounter = 0; icounter < dTVG_2.Length; icounter++)
                {
                    // Same formula with the second curve; the two separate ifs clamp exactly as
                    // the else-if form above does, since a value cannot be both above 255 and
                    // below 0.
                    dTVGw1_plus_vol[icounter] = (255 + s32AddGainValuesToTVG_a[s32ParametersOfCurrentDevice_ag[19]] - Convert.ToUInt32(dTVG_2[icounter]));
                    if (dTVGw1_plus_vol[icounter] > 255) dTVGw1_plus_vol[icounter] = 255;
                    if (dTVGw1_plus_vol[icounter] < 0) dTVGw1_plus_vol[icounter] = 0;
                }

                chart1.Series[2].Points.DataBindY(dTVGw1_plus_vol);
            }

            // Chart2 is built the same way as chart1, using parameter 44 to pick the curve and
            // parameter 35 to pick the gain entry.
            if (s32ParametersOfCurrentDevice_ag[44] == 1)
            {
                double[] dTVGw2_plus_vol = new double[dTVG_1.Length];
                for (int icounter = 0; icounter < dTVG_1.Length; icounter++)
                {
                    dTVGw2_plus_vol[icounter] = (255 + s32AddGainValuesToTVG_a[s32ParametersOfCurrentDevice_ag[35]] - Convert.ToUInt32(dTVG_1[icounter]));
                    if (dTVGw2_plus_vol[icounter] > 255) dTVGw2_plus_vol[icounter] = 255;
                    else if (dTVGw2_plus_vol[icounter] < 0) dTVGw2_plus_vol[icounter] = 0;
                }

                chart2.Series[2].Points.DataBindY(dTVGw2_plus_vol);
            }
            else
            {
                double[] dTVGw2_plus_vol = new double[dTVG_2.Length];
                for (int icounter = 0; icounter < dTVG_2.Length; icounter++)
                {
                    dTVGw2_plus_vol[icounter] = (255 + s32AddGainValuesToTVG_a[s32ParametersOfCurrentDevice_ag[35]] - Convert.ToUInt32(dTVG_2[icounter]));
                    if (dTVGw2_plus_vol[icounter] > 255) dTVGw2_plus_vol[icounter] = 255;
                    else if (dTVGw2_plus_vol[icounter] < 0) dTVGw2_plus_vol[icounter] = 0;
                }

                chart2.Series[2].Points.DataBindY(dTVGw2_plus_vol);
            }
        }
        
    }
}

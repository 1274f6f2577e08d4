/*
 * Sets up the main form's login panel and shows or locks its controls according to the access
 * level in globalLevel_g, where 0 means not logged in and 1, 2 and 3 are the levels compared
 * below. The three radio button handlers prepare the password fields, icons and the Anmelden,
 * Abmelden and Weiter buttons for the chosen level. AnmeldenButton_Click passes the chosen level
 * and typed password on to Anmelden. changeGraphicsBySecurityLevel reads the level from
 * myCommunication_g and shows, hides, enables or disables most of the form. determineKindOfGarsaZa
 * checks a two-line firmware version string against accepted version prefixes, and setForms adapts
 * the forms to the device kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ValneTro.Classes;
using ValneTro.Properties;

namespace ValneTro
{
    //===============================================================================
    // Ereignis: Betätigen - Offline-Radiobutton
    //-------------------------------------------------------------------------------
    // Beschreibung:  Beim Betätigen des Offline-RadioButtons werden die Passwordfelder deaktiviert und normale Buttons aktiviert
    // Übergabe (I) - 
    // Rückgabe (O) - 
    // Seiteneffekte: 
    //      (E) - 
    //      (V) - 
    //===============================================================================
    partial class mainForm
    {
        //-------------------------------------------------------------------------------
        void OfflineRadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            // CheckedChanged fires for the button that loses the check as well as for the one that
            // gains it, so this test makes only the newly selected Offline button rebuild the
            // panel.
            if (OfflineRadioButton.Checked)
            {
                // Any level from 1 up means a session is open, so going offline only offers
                // Abmelden here and keeps Weiter off until the user has logged out.
                if (globalLevel_g >= 1)
                {
                    // No password is needed offline, so both password fields are locked.
                    PasswordEbene1TextBox.Enabled = false;
                    PasswordEbene2TextBox.Enabled = false;

                    // The offline icon is shown in colour and both level icons in grey, marking
                    // the selected mode.
                    offlinePictureBox.Image = Resources.Offline;
                    password1PictureBox.Image = Resources.Level1_grey;
                    password2PictureBox.Image = Resources.Level2_grey;

                    AnmeldenButton.Enabled = false;
                    AbmeldenButton.Enabled = true;
                    WeiterButton.Enabled = false;
                    
                    // Both fields are reset to the prompt text from getText, and masking is
                    // switched off so the prompt reads as words instead of dots.
                    PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                    PasswordEbene1TextBox.UseSystemPasswordChar = false;
                    PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                    PasswordEbene2TextBox.UseSystemPasswordChar = false;
                }
                else
                {
                    // Not logged in: nothing to log out of, so Abmelden stays off and Weiter lets
                    // the user continue offline at once.
                    PasswordEbene1TextBox.Enabled = false;
                    PasswordEbene2TextBox.Enabled = false;

                    offlinePictureBox.Image = Resources.Offline;
                    password1PictureBox.Image = Resources.Level1_grey;
                    password2PictureBox.Image = Resources.Level2_grey;

                    AnmeldenButton.Enabled = false;
                    AbmeldenButton.Enabled = false;
                    WeiterButton.Enabled = true;

                    // Same prompt reset as in the logged-in branch, so both fields look alike
                    // whichever branch ran.
                    PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                    PasswordEbene1TextBox.UseSystemPasswordChar = false;
                    PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                    PasswordEbene2TextBox.UseSystemPasswordChar = false;
                }
            }
        }

        //===============================================================================
        // Ereignis: Betätigen - Ebene1-Radiobutton
        //-------------------------------------------------------------------------------
        // Beschreibung:  Beim Betätigen des Ebene1-RadioButtons wird das Passwordfeld für Ebene1 je nach Login-Status aktiviert oder deaktiviert
        // Übergabe (I) - 
        // Rückgabe (O) - 
        // Seiteneffekte: 
        //      (E) - 
        //      (V) - 
        //===============================================================================
        //-------------------------------------------------------------------------------
        void Ebene1RadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            // Only the newly checked button acts, for the same reason as in the offline handler.
            if (Ebene1RadioButton.Checked)
            {
                // Three cases: already logged in at exactly level 1, logged in above level 1, or
                // not logged in (0 or below), which needs a password.
                if (globalLevel_g > 0)
                {
                    // Already at level 1: nothing to enter, so both fields stay locked while
                    // Abmelden and Weiter are on.
                    if (globalLevel_g == 1)
                    {
                        PasswordEbene1TextBox.Enabled = false;
                        PasswordEbene2TextBox.Enabled = false;

                        offlinePictureBox.Image = Resources.Offline_grey;
                        password1PictureBox.Image = Resources.Level1;
                        password2PictureBox.Image = Resources.Level2_grey;

                        PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene1TextBox.UseSystemPasswordChar = false;

                        AnmeldenButton.Enabled = false;
                        AbmeldenButton.Enabled = true;
                        WeiterButton.Enabled = true;

                        PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene2TextBox.UseSystemPasswordChar = false;
                    }
                    else
                    {
                        // Logged in above level 1, for example globalLevel_g 2: picking level 1
                        // does not change the session, so Weiter is off and only Abmelden leads
                        // on.
                        PasswordEbene1TextBox.Enabled = false;
                        PasswordEbene2TextBox.Enabled = false;

                        offlinePictureBox.Image = Resources.Offline_grey;
                        password1PictureBox.Image = Resources.Level1;
                        password2PictureBox.Image = Resources.Level2_grey;

                        PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene1TextBox.UseSystemPasswordChar = false;

                        AnmeldenButton.Enabled = false;
                        AbmeldenButton.Enabled = true;
                        WeiterButton.Enabled = false;

                        PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene2TextBox.UseSystemPasswordChar = false;
                    }
                }
                else
                {
                    // Not logged in: only the level 1 field opens for input and the level 2 field
                    // stays locked.
                    PasswordEbene1TextBox.Enabled = true;
                    PasswordEbene2TextBox.Enabled = false;

                    offlinePictureBox.Image = Resources.Offline_grey;
                    password1PictureBox.Image = Resources.Level1;
                    password2PictureBox.Image = Resources.Level2_grey;

                    // The field is cleared and masked; AnmeldenButton_Click reads Text as it
                    // stands, so clearing it keeps the prompt text out of the password that is
                    // sent.
                    PasswordEbene1TextBox.Text = "";
                    PasswordEbene1TextBox.UseSystemPasswordChar = true;

                    // Anmelden is the only way forward from this state.
                    AnmeldenButton.Enabled = true;
                    AbmeldenButton.Enabled = false;
                    WeiterButton.Enabled = false;

                    // The level 2 field goes back to the prompt, dropping anything typed there
                    // before the user switched to level 1.
                    PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                    PasswordEbene2TextBox.UseSystemPasswordChar = false;
                    // Focus comes after the field is enabled, because a disabled control cannot
                    // take focus; the user can then type at once.
                    PasswordEbene1TextBox.Focus();
                }
            }
        }


        //===============================================================================
        // Ereignis: Betätigen - Ebene2-Radiobutton
        //-------------------------------------------------------------------------------
        // Beschreibung:  Beim Betätigen des Ebene2-RadioButtons wird das Passwordfeld für Ebene2 je nach Login-Status aktiviert oder deaktiviert
        // Übergabe (I) - 
        // Rückgabe (O) - 
        // Seiteneffekte: 
        //      (E) - 
        //      (V) - 
        //===============================================================================
        //-------------------------------------------------------------------------------
        void Ebene2RadioButton_CheckedChanged(Object sender, EventArgs e)
        {
            // Only the newly checked button acts.
            if (Ebene2RadioButton.Checked)
            {
                // Mirrors the level 1 handler, but here any level above 1 counts as already being
                // at this level.
                if (globalLevel_g > 0)
                {
                    // Levels 2 and 3 both land here: no entry is needed, so Abmelden and Weiter
                    // are on.
                    if (globalLevel_g > 1)
                    {
                        PasswordEbene1TextBox.Enabled = false;
                        PasswordEbene2TextBox.Enabled = false;

                        offlinePictureBox.Image = Resources.Offline_grey;
                        password2PictureBox.Image = Resources.Level2;
                        password1PictureBox.Image = Resources.Level1_grey;

                        PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene2TextBox.UseSystemPasswordChar = false;

                        AnmeldenButton.Enabled = false;
                        AbmeldenButton.Enabled = true;
                        WeiterButton.Enabled = true;

                        PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene1TextBox.UseSystemPasswordChar = false;

                    }
                    else
                    {
                        // Logged in at exactly level 1: level 2 needs a new login, so Weiter is
                        // off and the user must use Abmelden first.
                        PasswordEbene1TextBox.Enabled = false;
                        PasswordEbene2TextBox.Enabled = false;

                        offlinePictureBox.Image = Resources.Offline_grey;
                        password2PictureBox.Image = Resources.Level2;
                        password1PictureBox.Image = Resources.Level1_grey;

                        PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene2TextBox.UseSystemPasswordChar = false;

                        AnmeldenButton.Enabled = false;
                        AbmeldenButton.Enabled = true;
                        WeiterButton.Enabled = false;

                        PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                        PasswordEbene1TextBox.UseSystemPasswordChar = false;
                    }
                }
                else
                {
                    // Not logged in: only the level 2 field opens for input.
                    PasswordEbene2TextBox.Enabled = true;
                    PasswordEbene1TextBox.Enabled = false;

                    offlinePictureBox.Image = Resources.Offline_grey;
                    password2PictureBox.Image = Resources.Level2;
                    password1PictureBox.Image = Resources.Level1_grey;

                    // Cleared and masked so that the prompt text is not part of the password that
                    // AnmeldenButton_Click reads.
                    PasswordEbene2TextBox.Text = "";
                    PasswordEbene2TextBox.UseSystemPasswordChar = true;

                    AnmeldenButton.Enabled = true;
                    AbmeldenButton.Enabled = false;
                    WeiterButton.Enabled = false;

                    // The level 1 field goes back to the prompt, dropping any earlier input.
                    PasswordEbene1TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                    PasswordEbene1TextBox.UseSystemPasswordChar = false;
                    // Focus after enabling, so the caret lands in the field the user must fill.
                    PasswordEbene2TextBox.Focus();
                }
            }
        }

        //===============================================================================
        // Ereignis: Betätigen - AnmeldenButton
        //-------------------------------------------------------------------------------
        // Beschreibung: Beim Betätigen des Anmelden-Buttons wird Ebene- und Passwort aus den 
        //  entsprechenden Eingabefeldern geholt und an den Anmeldevorgang weitergegeben.
        // Übergabe (I) - 
        // Rückgabe (O) - 
        // Seiteneffekte: 
        //      (E) - 
        //      (V) - 
        //===============================================================================
        //-------------------------------------------------------------------------------
        void AnmeldenButton_Click(Object sender, EventArgs e)
        {
            // Start values; both are overwritten by one of the two branches below.
            string sPasswort = "";
            Int32 s32Level = 0;

            // Anything other than Ebene1 counts as level 2; the shown handlers disable Anmelden
            // when Offline is selected, so in practice the else branch runs with Ebene2 checked.
            if (Ebene1RadioButton.Checked)
            {
                s32Level = 1;
                // The text is passed as it stands, without trimming; an empty field gives an empty
                // password.
                sPasswort = PasswordEbene1TextBox.Text;
            }
            else
            {
                s32Level = 2;
                sPasswort = PasswordEbene2TextBox.Text;
            }

            // Anmelden receives the level and password; what happens on success or failure is
            // decided there.
            Anmelden(s32Level, sPasswort);
        }

        //===============================================================================
        // Funktion - prüft anhand des Versionsstrings des GarsaZa, ob die Firmware beider
        // Controller unterstützt wird.
        //-------------------------------------------------------------------------------
        // Beschreibung: 
        // Übergabe (I) - sFW_VersionOfActualDevice_i - C1: Zeile1 + Trennzeichen + zeile2, C2: long, MAC1: leer, Mac2: leer
        //                  -> Bsp.: C1: "GarsaZa_uC2_FW_1.6 (20MHz)_Apr 17 2015 - 15:46:2\nCompatibility-INT16: 7", C2: "320700018"
        // Rückgabe (O) - int32: 1 = GarsaZa5, 0 = Fehler
        //                      out errortext: Anzeige des Fehlertextes
        // Seiteneffekte: 
        //      (E) - 
        //      (V) - 
        //===============================================================================
        int determineKindOfGarsaZa(string sFW_VersionOfActualDevice_i, out string errortext)
        {
            // Stays 0 unless a version prefix matches.
            int iRetval = 0;

            // An out parameter must be set on every path; an empty string means no error.
            errortext = "";

            try
            {
                // Element 0 is the first controller's line and element 1 the second. Split returns
                // at least one element, so Strings1[0] always exists; a string without a newline
                // gives one element, which is handled at the length check below. A null argument
                // throws and ends in the catch block.
                string[] Strings1 = sFW_VersionOfActualDevice_i.Split('\n');


                // prüfe GarsaZa5-Kommunikationsplatine versionsabhängig
                string[] GarsaZa5_FW_Strings = { "GarsaZa_uC1_FW_1.4" , "GarsaZa_uC1_FW_1.5" };

                // Substring test, case-sensitive and ordinal; the loop stops at the first prefix
                // found anywhere in the first line.
                foreach (string s in GarsaZa5_FW_Strings)
                {
                    if (Strings1[0].Contains(s))
                    {
                        iRetval = 1;
                        break;
                    }
                }

                // No prefix matched, so the accepted prefixes are joined into a list for the
                // message.
                if (iRetval == 0)
                {
                    foreach (string s in GarsaZa5_FW_Strings)
                    {
                        // This builds the list of accepted versions for the message, for example
                        // "GarsaZa_uC1_FW_1.4, GarsaZa_uC1_FW_1.5".
                        errortext += (errortext != "" ? ", " : "") + s;
                    }

                    // The found line and the list are the message arguments. For example, a first
                    // line "GarsaZa_uC1_FW_1.3 ..." gives Controller1Invalid with that line and
                    // "GarsaZa_uC1_FW_1.4, GarsaZa_uC1_FW_1.5", and the result stays 0.
                    errortext = clsLanguageHelper.GetLangString( s32language_g , enumText.Controller1Invalid , new string[] { Strings1[0] , errortext } );
                }
                else
                {
                    // The first controller passed; the result is reset so the second line alone
                    // decides, meaning both lines must match for a result of 1.
                    iRetval = 0;

                    // A single-line string has no second controller version, so the result is 0
                    // with Controller2NoVersionInfo.
                    if (Strings1.Length < 2)
                    {
                        errortext = clsLanguageHelper.GetLangString( s32language_g , enumText.Controller2NoVersionInfo , new string[0] );
                    }
                    else
                    {
                        // prüfe GarsaZa5-Hauptplatine versionsabhängig
                        string[] GarsaZa5_FW_Strings_second = { "GarsaZa_uC2_FW_1.6", "GarsaZa_uC2_FW_1.7" };

                        // Example: "GarsaZa_uC1_FW_1.5 ...\nGarsaZa_uC2_FW_1.7 (20MHz)..." returns 1. If
                        // line 1 holds "GarsaZa_uC2_FW_1.5", the result is 0 and the text
                        // Controller2Invalid is set.
                        foreach (string s in GarsaZa5_FW_Strings_second)
                        {
                            // Same ordinal substring test, now on the second line.
                            if (Strings1[1].Contains(s))
                            {
                                iRetval = 1;
                                break;
                            }
                        }

                        // errortext is still empty here, since only failing branches write to it,
                        // so the joined list starts without a leading comma.
                        if (iRetval == 0)
                        {
                            foreach (string s in GarsaZa5_FW_Strings_second)
                            {
                                errortext += (errortext != "" ? ", " : "") + s;
                            }

                            errortext = clsLanguageHelper.GetLangString( s32language_g , enumText.Controller2Invalid , new string[] { Strings1[1] , errortext } );
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every step that can throw runs while iRetval is 0, so an exception, for example
                // from a null argument, returns 0 with the exception message built into the text.
                errortext = clsLanguageHelper.GetLangString( s32language_g , enumText.ControllerValidateException , new string[] { e.Message } );
            }

            // 1 only when both lines matched an accepted prefix; otherwise 0 with errortext set.
            return iRetval;
        }

        //===============================================================================
        // Funktion - nimmt Anpassungen an den Formularen gemäß des vorliegenden GarsaZa vor
        //-------------------------------------------------------------------------------
        // Beschreibung: 
        // Übergabe (I) - s32_kindOfValneTro_i - 1 = GarsaZa5-Sicherheit
        //                                         2 = GarsaZa5-Multisensorik
        //                                         Sonst = kein Sicherheits-/Multisensorik-GarsaZa
        // Rückgabe (O) - 
        // Seiteneffekte: 
        //      (E) - 
        //      (V) - 
        //===============================================================================
        void setForms(int s32_kindOfValneTro_i)
        {
            // Kind 1 turns the multisensor display off but keeps the mutual interference frame.
            if (s32_kindOfValneTro_i == 1)          // GarsaZa5-Sicherheit
            {               
                showMultisensorik = false;

                // The frame is visible for kinds 1 and 2 and hidden for every other value.
                GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Visible = true;
            }
            else if (s32_kindOfValneTro_i == 2)     // GarsaZa5-Multisensorik
            {                
                showMultisensorik = true;
                // Only this branch writes the two range texts below; the other branches leave
                // whatever text those controls already hold.
                GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Visible = true;

                // Texte entsprechend anpassen
                ExpertenWEinsWZweiTempKompEingabe_RadioButton.Text                  = "[-30.. 50]                 °C";
                ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1RangeLabel.Text       = "[-30.. 50]";
            }
            else                    // alle anderen
            {                
                // Covers 0, negative values and any kind above 2.
                showMultisensorik = false;

                GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Visible = false;
            }
        }

        /// <summary>
        /// Reads the current access level and rebuilds the form for it: level 3 shows and enables
        /// everything, level 2 enables all parameter input but hides diagnostic items, and level 1
        /// (or any other positive value) allows reading only. Every positive level then runs a
        /// common tail that switches the login panel to logged-in mode and opens the parameter tab;
        /// level 0 or below only hides the diagnostic items.
        /// </summary>
        void changeGraphicsBySecurityLevel()
        {
            // Without a communication object the level keeps its last value, for example 0 as set
            // by WeiterButton_Click.
            if (myCommunication_g != null)
                globalLevel_g = myCommunication_g.getSecurityLevel();

            // Zero or below means not logged in; only the else branch at the end runs.
            if (globalLevel_g > 0)
            {
                // Level 3 shows and enables every control handled in this method.
                if (globalLevel_g == 3) //SICHERHEIT
                {
                    // Levels 3 and 2 share the same status strip icon.
                    LevelStatusStrip.Image = Resources.Level2;

                    DiagnoseWEinsWZweiAuswahlOsziAnalog.Visible = true;

                    // The USB menu entry and its separator are visible only at level 3.
                    USBVerhaltenToolStripMenuItem.Visible = true;
                    USBVerhaltenToolStripMenuItemSeparator.Visible = true;

                    // The packet, converter, averaging and bar controls, along with the extra menu
                    // entries below, are shown only at this level.
                    PaketAuswahlComboBox_W1.Visible = true;
                    PaketAuswahlComboBox_W2.Visible = true;
                    WandlerAuswahlComboBox_W1.Visible = true;
                    WandlerAuswahlComboBox_W2.Visible = true;
                    Datenpaket1Checkbox.Visible = true;
                    Datenpaket2Checkbox.Visible = true;
                    Average16Checkbox.Visible = true;
                    Average32Checkbox.Visible = true;
                    Average64Checkbox.Visible = true;
                    BalkenCheckbox.Visible = true;
                    toolStripMenuItem2.Visible = true;
                    ResetToolStripMenuItem1.Visible = true;
                    wRITEINTERNToolStripMenuItem.Visible = true;
                    rEADPROTOCOLSToolStripMenuItem.Visible = true;
                    rEADDEVICEHISTORYToolStripMenuItem.Visible = true;
                    GET_SAMPLES_SAME_CYCLE_BUTTON.Visible = true;

                    messagesToolStripMenuItem.Visible = true;

                    // Add appends both pages at the end of tabControl1; the lower levels compare
                    // the page count with enumTabPages.end before removing pages.
                    tabControl1.TabPages.Add(TempTabPage);
                    tabControl1.TabPages.Add(TempTabPage2);

                    // Passwort-Menü
                    passwort1AendernToolStripMenuItem.Visible = true;
                    // At level 3 the two separate password change entries are shown instead of the
                    // single one.
                    passwort2AendernToolStripMenuItem.Visible = true;
                    passwortAendernToolStripMenuItem.Visible = false;

                    // Writing and reading of standard and expert parameters are both allowed.
                    StandardParameterSchreibenButton.Enabled = true;
                    StandardParameterLesenButton.Enabled = true;
                    ExpertenParameterSchreibenButton.Enabled = true;
                    ExpertenParameterLesenButton.Enabled = true;

                    // Expert mode is switched on, so the menu entry now shows the text for turning
                    // it off.
                    expertenmodusAktivierenToolStripMenuItem.Text = getText(-1, textIndex.ExpertenmodusDeakt);
                    showExpertMode = true;

                    FreigabePanel.Enabled = true;
                    DiagnoseWEinsWZweiTeachInIn.Enabled = true;

                    wandler2AbmeldenToolStripMenuItem.Enabled = true;
                    grenzenSichtbarToolStripMenuItem.Enabled = true;
                    spracheAendernToolStripMenuItem.Enabled = true;
                    infoAnGarririxToolStripMenuItem.Enabled = true;

                    passwort1AendernToolStripMenuItem.Enabled = true;
                    passwort2AendernToolStripMenuItem.Enabled = true;
                    passwortAendernToolStripMenuItem.Enabled = true;
                    statusLesenToolStripMenuItem.Enabled = true;
                    StdParameterMenueItem.Enabled = true;
                    ResetToolStripMenuItem.Enabled = true;
                    // All standard setpoint and restart inputs become editable.
                    StandardWEinsSP1Eingabefeld.Enabled = true;
                    StandardWEinsSP2Eingabefeld.Enabled = true;
                    StandardWiederAnlaufTextbox.Enabled = true; // Start-, Wiederanlaufverhalten
                    StandardWZweiSP1Eingabefeld.Enabled = true;
                    StandardWZweiSP2Eingabefeld.Enabled = true;

                    ExpertenWEinsVerstaerkungEingabefeld.Enabled = true;
                    ExpertenWEinsEmpfindlichkeitEingabefeld.Enabled = true;
                    ExpertenWEinsMehrfachscanEingabefeld.Enabled = true;
                    ExpertenWEinsEinschaltverzEingabefeld.Enabled = true;
                    ExpertenWEinsNahfeldEingabefeld.Enabled = true;
                    ExpertenWEinsEchoverbreiterungEingabefeld.Enabled = true;
                    ExpertenWEinsHystereseEingabefeld.Enabled = true;
                    // Bereich Experten Tab Gegenseitig
                    ExpertenWEinsWZweiStoerunterdrZeitTextBox.Enabled = true; // Störunterdrückungszeit
                    ExpertenWEinsWZweiTempKompensationEingabefeld.Enabled = true; // Temperaturkompensation Modus
                    // Called right after the temperature compensation field's Enabled value is
                    // set, so the call runs against the new state.
                    ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChangedWithoutKeyColorUpdate();
                    ExpertenWZweiVerstaerkungEingabefeld.Enabled = true;
                    ExpertenWZweiEmpfindlichkeitEingabefeld.Enabled = true;
                    ExpertenWZweiMehrfachscanEingabefeld.Enabled = true;
                    ExpertenWZweiEinschaltverzEingabefeld.Enabled = true;
                    ExpertenWZweiNahfeldEingabefeld.Enabled = true;
                    ExpertenWZweiEchoverbreiterungEingabefeld.Enabled = true;
                    ExpertenWZweiHystereseEingabefeld.Enabled = true;
                    // Each parameter panel has a matching Ersatz panel; here most Ersatz panels
                    // are hidden, but the two Betriebsart Ersatz panels stay visible at every
                    // logged-in level.
                    StandardBetriebsartPanelWEins.Enabled = true;
                    StandardBetriebsartPanelWZwei.Enabled = true;
                    StandardBetriebsartWEinsErsatzPanel.Visible = true;
                    StandardBetriebsartWZweiErsatzPanel.Visible = true;
                    StandardMeldeausgaengePanel.Enabled = true;
                    StandardMeldeausgaengeErsatzPanel.Visible = false;
                    StandardPowerOnPanel.Enabled = true;
                    StandardPowerOnErsatzPanel.Visible = false;
                    ExpertenWEinsSendeintensitaetPanel.Enabled = true;
                    ExpertenWEinsSendeintensitaetErsatzPanel.Visible = false;
                    ExpertenWZweiSendeintensitaetPanel.Enabled = true;
                    ExpertenWZweiSendeintensitaetErsatzPanel.Visible = false;
                    ExpertenWEinsTVGPanel.Enabled = true;
                    ExpertenWEinsTVGErsatzPanel.Visible = false;
                    ExpertenWZweiTVGPanel.Enabled = true;
                    ExpertenWZweiTVGErsatzPanel.Visible = false;
                    ExpertenTempKompPanel.Enabled = true;
                    ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.Visible = false; // Temp-Kom Optionen
                    ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.Visible = false;
                    ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.Visible = false;
                    ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.Visible = false;
                }
                else if (globalLevel_g == 2) //EXPERTE
                {
                    // Level 2: same editing rights as level 3, but without the diagnostic and
                    // extra controls.
                    LevelStatusStrip.Image = Resources.Level2;
                    
                    // The diagnostic and extra controls that level 3 shows are hidden again.
                    DiagnoseWEinsWZweiAuswahlOsziAnalog.Visible = false;

                    USBVerhaltenToolStripMenuItem.Visible = false;
                    USBVerhaltenToolStripMenuItemSeparator.Visible = false;

                    PaketAuswahlComboBox_W1.Visible = false;
                    PaketAuswahlComboBox_W2.Visible = false;
                    WandlerAuswahlComboBox_W1.Visible = false;
                    WandlerAuswahlComboBox_W2.Visible = false;
                    Average16Checkbox.Visible = false;
                    Average32Checkbox.Visible = false;
                    Average64Checkbox.Visible = false;
                    BalkenCheckbox.Visible = false;
                    Datenpaket1Checkbox.Visible = false;
                    Datenpaket2Checkbox.Visible = false;
                    toolStripMenuItem2.Visible = false;
                    ResetToolStripMenuItem1.Visible = false;
                    wRITEINTERNToolStripMenuItem.Visible = false;
                    rEADPROTOCOLSToolStripMenuItem.Visible = false;
                    rEADDEVICEHISTORYToolStripMenuItem.Visible = false;
                    GET_SAMPLES_SAME_CYCLE_BUTTON.Visible = false;

                    messagesToolStripMenuItem.Visible = false;

                    // The pages are removed only when the count equals enumTabPages.end, so a
                    // repeated call with fewer pages removes nothing.
                    if (tabControl1.TabPages.Count == (int)enumTabPages.end)
                    {
                        // Pages are removed by the index taken from enumTabPages, debug first,
                        // then kommunikation.
                        tabControl1.TabPages.Remove( tabControl1.TabPages[ (int)mainForm.enumTabPages.debug ] );
                        tabControl1.TabPages.Remove( tabControl1.TabPages[ (int)mainForm.enumTabPages.kommunikation ] );
                    }


                    // Passwort-Menü
                    passwort1AendernToolStripMenuItem.Visible = false;
                    // The single password change entry replaces the two separate ones.
                    passwort2AendernToolStripMenuItem.Visible = false;
                    passwortAendernToolStripMenuItem.Visible = true;

                    // Level 2 keeps write access to both parameter groups.
                    StandardParameterSchreibenButton.Enabled = true;
                    StandardParameterLesenButton.Enabled = true;                            
                    ExpertenParameterSchreibenButton.Enabled = true;
                    ExpertenParameterLesenButton.Enabled = true;
                    
                    FreigabePanel.Enabled = true;
                    DiagnoseWEinsWZweiTeachInIn.Enabled = true;

                    wandler2AbmeldenToolStripMenuItem.Enabled = true;
                    grenzenSichtbarToolStripMenuItem.Enabled = true;
                    spracheAendernToolStripMenuItem.Enabled = true;
                    infoAnGarririxToolStripMenuItem.Enabled = true;

                    // The separate entries are disabled as well as hidden.
                    passwort1AendernToolStripMenuItem.Enabled = false;
                    passwort2AendernToolStripMenuItem.Enabled = false;
                    passwortAendernToolStripMenuItem.Enabled = true;
                    statusLesenToolStripMenuItem.Enabled = true;
                    StdParameterMenueItem.Enabled = true;
                    ResetToolStripMenuItem.Enabled = true;
                    StandardWEinsSP1Eingabefeld.Enabled = true;
                    StandardWEinsSP2Eingabefeld.Enabled = true;
                    StandardWiederAnlaufTextbox.Enabled = true; // Start-, Wiederanlaufverhalten
                    StandardWZweiSP1Eingabefeld.Enabled = true;
                    StandardWZweiSP2Eingabefeld.Enabled = true;

                    ExpertenWEinsVerstaerkungEingabefeld.Enabled = true;
                    ExpertenWEinsEmpfindlichkeitEingabefeld.Enabled = true;
                    ExpertenWEinsMehrfachscanEingabefeld.Enabled = true;
                    ExpertenWEinsEinschaltverzEingabefeld.Enabled = true;
                    ExpertenWEinsNahfeldEingabefeld.Enabled = true;
                    ExpertenWEinsEchoverbreiterungEingabefeld.Enabled = true;
                    ExpertenWEinsHystereseEingabefeld.Enabled = true;
                    // Bereich Experten Tab Gegenseitig
                    ExpertenWEinsWZweiStoerunterdrZeitTextBox.Enabled = true; // Störunterdrückungszeit
                    ExpertenWEinsWZweiTempKompensationEingabefeld.Enabled = true; // Temperaturkompensation Modus
                    // Same call as at level 3, made after the mode field has been enabled.
                    ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChangedWithoutKeyColorUpdate();
                    ExpertenWZweiVerstaerkungEingabefeld.Enabled = true;
                    ExpertenWZweiEmpfindlichkeitEingabefeld.Enabled = true;
                    ExpertenWZweiMehrfachscanEingabefeld.Enabled = true;
                    ExpertenWZweiEinschaltverzEingabefeld.Enabled = true;
                    ExpertenWZweiNahfeldEingabefeld.Enabled = true;
                    ExpertenWZweiEchoverbreiterungEingabefeld.Enabled = true;
                    ExpertenWZweiHystereseEingabefeld.Enabled = true;
                    StandardBetriebsartPanelWEins.Enabled = true;
                    StandardBetriebsartPanelWZwei.Enabled = true;
                    StandardBetriebsartWEinsErsatzPanel.Visible = true;
                    StandardBetriebsartWZweiErsatzPanel.Visible = true;
                    StandardMeldeausgaengePanel.Enabled = true;
                    StandardMeldeausgaengeErsatzPanel.Visible = false;
                    StandardPowerOnPanel.Enabled = true;
                    StandardPowerOnErsatzPanel.Visible = false;
                    ExpertenWEinsSendeintensitaetPanel.Enabled = true;
                    ExpertenWEinsSendeintensitaetErsatzPanel.Visible = false;
                    ExpertenWZweiSendeintensitaetPanel.Enabled = true;
                    ExpertenWZweiSendeintensitaetErsatzPanel.Visible = false;
                    ExpertenWEinsTVGPanel.Enabled = true;
                    ExpertenWEinsTVGErsatzPanel.Visible = false;
                    ExpertenWZweiTVGPanel.Enabled = true;
                    ExpertenWZweiTVGErsatzPanel.Visible = false;
                    ExpertenTempKompPanel.Enabled = true;
                    ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.Visible = false; // Temp-Kom Optionen
                    ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.Visible = false;
                    ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.Visible = false;
                    ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.Visible = false;
                }
                else // Ebene 1
                {
                    // Reached for level 1 and for any positive level above 3; the form becomes
                    // read-only.
                    LevelStatusStrip.Image = Resources.Level1;

                    // Diagnostic and extra controls are hidden, as at level 2.
                    DiagnoseWEinsWZweiAuswahlOsziAnalog.Visible = false;

                    USBVerhaltenToolStripMenuItem.Visible = false;
                    USBVerhaltenToolStripMenuItemSeparator.Visible = false;

                    PaketAuswahlComboBox_W1.Visible = false;
                    PaketAuswahlComboBox_W2.Visible = false;
                    WandlerAuswahlComboBox_W1.Visible = false;
                    WandlerAuswahlComboBox_W2.Visible = false;
                    Average16Checkbox.Visible = false;
                    Average32Checkbox.Visible = false;
                    Average64Checkbox.Visible = false;
                    BalkenCheckbox.Visible = false;
                    Datenpaket1Checkbox.Visible = false;
                    Datenpaket2Checkbox.Visible = false;
                    toolStripMenuItem2.Visible = false;
                    ResetToolStripMenuItem1.Visible = false;
                    wRITEINTERNToolStripMenuItem.Visible = false;
                    rEADPROTOCOLSToolStripMenuItem.Visible = false;
                    rEADDEVICEHISTORYToolStripMenuItem.Visible = false;
                    GET_SAMPLES_SAME_CYCLE_BUTTON.Visible = false;

                    messagesToolStripMenuItem.Visible = false;

                    // Same guard as at level 2 before removing the two pages.
                    if (tabControl1.TabPages.Count == (int)enumTabPages.end)
                    {
                        tabControl1.TabPages.Remove( tabControl1.TabPages[ (int)mainForm.enumTabPages.debug ] );
                        tabControl1.TabPages.Remove( tabControl1.TabPages[ (int)mainForm.enumTabPages.kommunikation ] );
                    }

                    // Passwort-Menü
                    passwort1AendernToolStripMenuItem.Visible = false;
                    passwort2AendernToolStripMenuItem.Visible = false;
                    passwortAendernToolStripMenuItem.Visible = true;

                    // Parameters can be read but not written: both read buttons stay on and both
                    // write buttons are off.
                    StandardParameterSchreibenButton.Enabled = false;
                    StandardParameterLesenButton.Enabled = true;
                    ExpertenParameterSchreibenButton.Enabled = false;
                    ExpertenParameterLesenButton.Enabled = true;

                    // Release and teach-in actions are locked at this level.
                    FreigabePanel.Enabled = false;
                    DiagnoseWEinsWZweiTeachInIn.Enabled = false;

                    // Transducer logoff, status reading, standard parameter menu and reset are
                    // disabled, while limits, language and info stay available.
                    wandler2AbmeldenToolStripMenuItem.Enabled = false;
                    grenzenSichtbarToolStripMenuItem.Enabled = true;
                    spracheAendernToolStripMenuItem.Enabled = true;
                    infoAnGarririxToolStripMenuItem.Enabled = true;

                    passwort1AendernToolStripMenuItem.Enabled = false;
                    passwort2AendernToolStripMenuItem.Enabled = false;
                    passwortAendernToolStripMenuItem.Enabled = true;
                    statusLesenToolStripMenuItem.Enabled = false;
                    StdParameterMenueItem.Enabled = false;
                    ResetToolStripMenuItem.Enabled = false;
                    // Every standard and expert input field is disabled.
                    StandardWEinsSP1Eingabefeld.Enabled = false;
                    StandardWEinsSP2Eingabefeld.Enabled = false;
                    StandardWiederAnlaufTextbox.Enabled = false; // Start-, Wiederanlaufverhalten
                    StandardWZweiSP1Eingabefeld.Enabled = false;
                    StandardWZweiSP2Eingabefeld.Enabled = false;

                    ExpertenWEinsVerstaerkungEingabefeld.Enabled = false;
                    ExpertenWEinsEmpfindlichkeitEingabefeld.Enabled = false;
                    ExpertenWEinsMehrfachscanEingabefeld.Enabled = false;
                    ExpertenWEinsEinschaltverzEingabefeld.Enabled = false;
                    ExpertenWEinsNahfeldEingabefeld.Enabled = false;
                    ExpertenWEinsEchoverbreiterungEingabefeld.Enabled = false;
                    ExpertenWEinsHystereseEingabefeld.Enabled = false;
                    // Bereich Experten Tab Gegenseitig
                    ExpertenWEinsWZweiStoerunterdrZeitTextBox.Enabled = false; // Störunterdrückungszeit
                    ExpertenWEinsWZweiTempKompensationEingabefeld.Enabled = false; // Temperaturkompensation Modus
                    // Called after the mode field has been disabled, so the call runs against the
                    // locked state.
                    ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChangedWithoutKeyColorUpdate();
                    ExpertenWZweiVerstaerkungEingabefeld.Enabled = false;
                    ExpertenWZweiEmpfindlichkeitEingabefeld.Enabled = false;
                    ExpertenWZweiMehrfachscanEingabefeld.Enabled = false;
                    ExpertenWZweiEinschaltverzEingabefeld.Enabled = false;
                    ExpertenWZweiNahfeldEingabefeld.Enabled = false;
                    ExpertenWZweiEchoverbreiterungEingabefeld.Enabled = false;
                    ExpertenWZweiHystereseEingabefeld.Enabled = false;
                    // Each locked panel is paired with its Ersatz panel, which is now made
                    // visible.
                    StandardBetriebsartPanelWEins.Enabled = false;
                    StandardBetriebsartPanelWZwei.Enabled = false;
                    StandardBetriebsartWEinsErsatzPanel.Visible = true;
                    StandardBetriebsartWZweiErsatzPanel.Visible = true;
                    StandardMeldeausgaengePanel.Enabled = false;
                    StandardMeldeausgaengeErsatzPanel.Visible = true;
                    StandardPowerOnPanel.Enabled = false;
                    StandardPowerOnErsatzPanel.Visible = true;
                    ExpertenWEinsSendeintensitaetPanel.Enabled = false;
                    ExpertenWEinsSendeintensitaetErsatzPanel.Visible = true;
                    ExpertenWZweiSendeintensitaetPanel.Enabled = false;
                    ExpertenWZweiSendeintensitaetErsatzPanel.Visible = true;
                    ExpertenWEinsTVGPanel.Enabled = false;
                    ExpertenWEinsTVGErsatzPanel.Visible = true;
                    ExpertenWZweiTVGPanel.Enabled = false;
                    ExpertenWZweiTVGErsatzPanel.Visible = true;
                    ExpertenTempKompPanel.Enabled = false;
                    ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.Visible = true; // Temp-Kom Optionen
                    ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.Visible = true;
                    ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.Visible = true;
                    ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.Visible = true;
                }

                // Common tail for every logged-in level: the login panel switches to logged-in
                // mode.
                AnmeldenButton.Enabled = false;
                AbmeldenButton.Enabled = true;

                // Only the level 2 field is reset to the prompt here; the level 1 field is left
                // unchanged.
                PasswordEbene2TextBox.Text = getText(-1, textIndex.PasswortTextBox);
                PasswordEbene2TextBox.UseSystemPasswordChar = false;

                PasswordEbene2TextBox.Enabled = false;
                // Weiter lets the user leave the login panel for the parameter pages.
                WeiterButton.Enabled = true;

                // File and extras menus are unlocked after login.
                extrasToolStripMenuItem.Enabled = true;
                BenutzerdatenOeffnenToolStripMenuItem.Enabled = true;
                benutzerdatenSpeichernUnterToolStripMenuItem.Enabled = true;

                // Repaints the tab control after the page changes and opens the parameter page.
                tabControl1.Refresh();
                tabControl1.SelectedIndex = (Int32)enumTabPages.parameter;
                // DoEvents lets the form process waiting messages, such as the repaint, before the
                // following calls run.
                Application.DoEvents();

                myEnableProtokollRichTextBox();

                // Both change flags are cleared, so earlier edits to temperature handling or
                // interference suppression no longer count as pending.
                bTempHandlingChanged = false;
                bMutualInterferenceSuppressionChanged = false;
            }
            else
            {
                // Not logged in: only the diagnostic entry and the USB items are hidden, and every
                // other control keeps its current state.
                DiagnoseWEinsWZweiAuswahlOsziAnalog.Visible = false;

                USBVerhaltenToolStripMenuItem.Visible = false;
                USBVerhaltenToolStripMenuItemSeparator.Visible = false;
            }
        }


        /// <summary>
        /// Leaves the login panel; with Offline selected, it also ends any session first.
        /// </summary>
        private void WeiterButton_Click(object sender, EventArgs e)
        {
            if (OfflineRadioButton.Checked)
            {
                // Abmelden runs first; the level is then set to 0 and the status icon set to
                // Offline, whatever Abmelden left behind.
                Abmelden();

                LevelStatusStrip.Image = Resources.Offline;
                globalLevel_g = 0;
            }

            // These menus are unlocked whichever mode was chosen.
            extrasToolStripMenuItem.Enabled = true;
            BenutzerdatenOeffnenToolStripMenuItem.Enabled = true;
            benutzerdatenSpeichernUnterToolStripMenuItem.Enabled = true;

            // Opens the parameter page; unlike the end of changeGraphicsBySecurityLevel, no
            // DoEvents call follows.
            tabControl1.Refresh();
            tabControl1.SelectedIndex = (Int32)enumTabPages.parameter;
            
        }


        //---------------------------------------------------------------------------------
        // Ereignis: Betätigung Button Abmelden
        //---------------------------------------------------------------------------------
        // Beschreibung: Wird der Button 'Abmelden' gedrückt, wird der Abmeldevorgang ausgeführt.
        //  Übergabe (I) - None
        //  Rückgabe (O) - None
        //  Seiteneffekte: 
        //      (E) - 
        //      (V) - 
        //---------------------------------------------------------------------------------
        private void AbmeldenButton_Click(object sender, EventArgs e)
        {
            // All logout work is done in Abmelden; the button only triggers it.
            Abmelden();
        }
    }
}

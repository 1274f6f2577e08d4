/*
 * Moves the device parameter array to and from the main window's controls, and logs the user off
 * or closes the window after five minutes without input. parameterToGraphics decodes a received
 * array of at least 64 ints into radio buttons, text boxes and timing labels.
 * GetParametersFromUIAndSetFingerprintAndTimestamp encodes the same controls back into an array,
 * so both must keep matching encodings such as the bit 7 flags at indices 4, 18, 34, 48 and 51 and
 * the offset of 32 at index 49. Timing labels are filled by changeTimingTextFields, which scales
 * cycle counts by measurementCycleDurationInSeconds_g, a value the decoder picks from the
 * interference suppression level. A timer tick compares GetIdleTime against 300000 ms and either
 * closes a slave form or starts a worker thread that logs off through the UI thread, while
 * ResizeControlStore rescales fonts of a control tree by f_HeightRatio, limited by a call counter.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValneTro
{
    using bit_low = Byte;
    using bit_field = UInt16;
    using uint8_t = Byte;
    using sflag = Byte;

    /// <summary>
    /// Das Hauptfenster dieser Anwendung, das erscheint, sobald das Programm ValneTro gestartet wird.
    /// </summary>
    public partial class mainForm : Form
    {
        /// <summary>
        /// Die Variable hält fest, ob die Checkbox angeklickt wurde. Wird zum Schreiben des txt-Files verwendet. 
        /// </summary>
        private bool bWurdeTempKompDurchMasterCheckBoxAngeklickt = false;               
        /// <summary>
        /// Variable die festhält, welche ValneTro vorliegt: 0 = keine; 1 = Regular; 2 = Special
        /// </summary>
        public int s32_kindOfValneTro_g = 0;
        /// <summary>
        /// Höhenrelation
        /// </summary>
        private float f_HeightRatio = 0;
        /// <summary>
        /// Zähler, der ein zu häufiges updaten der Schriftgröße verhindert
        /// </summary>
        private int i_againstHangUp = 0;
        /// <summary>
        /// Brute Force Option, um gespiegeltes Formular bzw. Scrollbar abzufangen.
        /// </summary>
        private bool bIsThisSlaveForm = false;

        /// <summary>
        /// Übernimmt den Wert mit Bounding daraus macht er einen String. 
        /// Es wird an entsprechende Stelle das Symbol "≈" oder "=" eingefügt.
        /// 
        /// Hinsichtlich der Genauigkeit überträgt er den Wert in s und rundet ihn auf folgende Stellen nach dem Komma:
        /// 
        /// 1. 	s32Time_i ≤  	  3: 2. Stelle
        /// 2. 3 < s32Time_i ≤	 30: 1. Stelle
        /// 3.  30 < s32Time_i    : 1. Stelle
        /// </summary>
        /// <param name="Label_i">Textfeld in des Textes das umgewandelt wird</param>
        /// <param name="s32Time_i">Anzahl der Messzyklen</param>
        /// <returns>Text in Sekunden</returns>
        private string changeTimingTextFields(Label Label_i, int s32Time_i)
        {
            // Turns a cycle count into seconds, rounds it, writes it into the given label and
            // returns the label's text; any exception inside the try leaves "Error" in the label
            // and returns that instead.
            try    // Funktion um Textfelder anzupassen
            {
                double db_tempSecond;
                // The cycle duration is a field that parameterToGraphics changes from index 51, so
                // a label converted before that switch runs would use the previous duration;
                // example: 10 cycles at the medium level give 10 × 0.044 = 0.44 s.
                db_tempSecond = s32Time_i * measurementCycleDurationInSeconds_g;
                if (s32Time_i <= 3)      // 2 Stellen -> z.B. 0,05 s
                {
                    // Up to three cycles keep two decimals, e.g. 3 × 0.033 = 0.099, which rounds
                    // to 0.1; AwayFromZero sends exact midpoints up instead of to the even digit,
                    // and negative counts also land in this branch.
                    db_tempSecond = Math.Round(db_tempSecond, 2, MidpointRounding.AwayFromZero);
                }
                else if ((s32Time_i > 3) && (s32Time_i <= 30))  // 1 Stelle -> z.B. 0,1 s
                {
                    // From 4 to 30 cycles one decimal is kept, e.g. 10 × 0.044 = 0.44 becomes 0.4,
                    // and 30 × 0.033 = 0.99 becomes 1.0.
                    db_tempSecond = Math.Round(db_tempSecond, 1, MidpointRounding.AwayFromZero);
                }
                else if (s32Time_i > 30)  // 1 Stelle -> z.B. 1,0 s
                {
                    // Above 30 cycles the rounding is the same as in the branch before, e.g. 100 ×
                    // 0.050 = 5.0, shown as "≈ 5 s".
                    db_tempSecond = Math.Round(db_tempSecond, 1, MidpointRounding.AwayFromZero);
                }
				// Only a rounded result of exactly zero gets "=", so a count of 0 shows "= 0 s"
				// and every other value is marked as approximate; Convert.ToString uses the
				// current culture, so the decimal separator follows the system setting.
				if(db_tempSecond == 0)
				{
					Label_i.Text = "= " + Convert.ToString(db_tempSecond) + " s";
				}
				else
				{
					Label_i.Text = "≈ " + Convert.ToString(db_tempSecond) + " s";
				}
            }
            // Fall für den Fall das Problem
            catch
            {
                Label_i.Text = "Error";
            }
            // Returns whatever the label now holds; the callers in this file ignore the return
            // value.
            return Label_i.Text;
        }
        /// <summary>
        /// Trägt Parameterwerte ins Formular ein.
        /// </summary>
        /// <param name="s32Parameters_ai">Parameter-Array des Geräts</param>
        /// <returns>0 bei Erfolg, sonst -1</returns>
        private int parameterToGraphics(int[] s32Parameters_ai)
        {
            int s32_return = -1;    //Fehler_-1 falls kein Fehler auftritt wird der returnwert auf 0 gesetzt

            try
            {
                // A null array or one shorter than 64 entries leaves every control untouched and
                // the result at -1, yet the two field images below are still redrawn.
                if (s32Parameters_ai != null && s32Parameters_ai.Length >= 64)
                {
                    // Index 3 selects the mode of transducer 1, 1 for the standard area and 2 for
                    // main axis only; any other value keeps the current mode.
                    switch (s32Parameters_ai[3])
                    {
                        case 1:
                            setTransducer1ToStandardArea();
                            break;
                        case 2:
                            setTransducer1ToOnlyMainAxis();
                            break;
                    }
                    
                    // Bit 7 (128) of index 4 marks transducer 2 as logged off; the encoder sets
                    // the same bit from the text of the log-off menu item.
                    if ((s32Parameters_ai[4] & 128) == 128)
                    {
                        wandler2Abmelden();
                    }
                    else {
                        wandler2Anmelden();
                    }
                    // Clearing bit 7 leaves the mode in the low bits, e.g. 130 gives 2 and selects
                    // main axis only for transducer 2 while it is logged off.
                    int s32_tempValue = (s32Parameters_ai[4] &~ 128);
                    switch (s32_tempValue)
                    {
                        case 1:
                            setTransducer2ToStandardArea();
                            break;
                        case 2:
                            setTransducer2ToOnlyMainAxis();
                            break;
                    }

                    // Index 5 picks the high-active (1) or low-active (2) output button, and index
                    // 7 picks the OSSD wiring (1 all separately, 2 only master); other values
                    // change nothing.
                    switch (s32Parameters_ai[5])
                    {
                        case 1:
                            StandardWEinsWZweiMeldeausgHighAktivRadioButton.Checked = true;
                            break;
                        case 2:
                            StandardWEinsWZweiMeldeausgLowAktivRadioButton.Checked = true;
                            break;
                    }
                    switch (s32Parameters_ai[7])
                    {
                        case 1:
                            StandardOSSDVerdrahtungAlleEinzelnRadioButton.Checked = true;
                            break;
                        case 2:
                            StandardOSSDVerdrahtungNurMasterRadioButton.Checked = true;
                            break;
                    }
                    // Index 51 holds the interference suppression level, coded as 1 to 3 when
                    // s32_kindOfValneTro_g is 2 and as 129 to 131 (bit 7 set) when it is 1; for
                    // kind 0 it is ignored and the cycle duration stays as it was. Setting the
                    // duration here must come before the timing labels below are converted.
                    if (s32_kindOfValneTro_g == 2)
                    {
                        switch (s32Parameters_ai[51])
                        {
                            case 1:
                                measurementCycleDurationInSeconds_g = measurementCycleDurationStandard_g;
                                ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG.Checked = true;
                                break;
                            case 2:
                                measurementCycleDurationInSeconds_g = measurementCycleDurationMutInterferenceSuppressionMedium_g;
                                ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG.Checked = true;
                                break;
                            case 3:
                                measurementCycleDurationInSeconds_g = measurementCycleDurationMutInterferenceSuppressionHigh_g;
                                ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG.Checked = true;
                                break;
                        }
                    }
                    else if(s32_kindOfValneTro_g == 1)
                    {
                        switch (s32Parameters_ai[51])
                        {
                            case 129:
                                measurementCycleDurationInSeconds_g = measurementCycleDurationStandard_g;
                                ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG.Checked = true;
                                break;
                            case 130:
                                measurementCycleDurationInSeconds_g = measurementCycleDurationMutInterferenceSuppressionMedium_g;
                                ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG.Checked = true;
                                break;
                            case 131:
                                measurementCycleDurationInSeconds_g = measurementCycleDurationMutInterferenceSuppressionHigh_g;
                                ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG.Checked = true;
                                break;
                        }
                    }
                    // Index 8 is the automatic restart count: 254 stands for 0, 1 to 250 are shown
                    // as they are, and any other value leaves text box and label unchanged;
                    // example: 30 with the standard cycle shows "≈ 1 s".
                    if (s32Parameters_ai[8] == 254)
                    {
                        StandardWiederAnlaufTextbox.Text = "0";
                        changeTimingTextFields(StandardAutomWiederanlaufSekundenTextfeld, 0);
                    }
                    else if ((s32Parameters_ai[8] >= 1) && (s32Parameters_ai[8] <= 250))
                    {
                        StandardWiederAnlaufTextbox.Text = Convert.ToString(s32Parameters_ai[8]);
                        changeTimingTextFields(StandardAutomWiederanlaufSekundenTextfeld, s32Parameters_ai[8]);
                    }

                    // Index 9 selects the power-on behaviour; values other than 1 and 2 change
                    // nothing.
                    if (s32Parameters_ai[9] == 1)
                    {
                        this.StandardPowerOnSofort.Checked = true;
                    }
                    else if (s32Parameters_ai[9] == 2)
                    {
                        this.StandardPowerOnSchuztfeldVerletzen.Checked = true;
                    }

                    // Index 10 is applied by calling the SDO menu click handlers with dummy sender
                    // and arguments, so whatever those handlers update happens here as well.
                    if (s32Parameters_ai[10] == 1)
                    {
                        this.serialDistanceOutSDOInaktivToolStripMenuItem_Click(new object(), new EventArgs());
                    }
                    else if (s32Parameters_ai[10] == 2)
                    {
                        this.serialDistanceOutSDOAktivToolStripMenuItem_Click(new object(), new EventArgs());
                    }

                    // Switch points of transducer 1 sit at 16 and 17, those of transducer 2 at 32
                    // and 33; every per-transducer value of transducer 2 below lies 16 entries
                    // after its transducer 1 counterpart.
                    StandardWEinsSP1Eingabefeld.Text = s32Parameters_ai[16].ToString();
                    StandardWEinsSP2Eingabefeld.Text = s32Parameters_ai[17].ToString();
                    StandardWZweiSP1Eingabefeld.Text = s32Parameters_ai[32].ToString();
                    StandardWZweiSP2Eingabefeld.Text = s32Parameters_ai[33].ToString();
                    // A hysteresis byte with bit 7 set is shown as 0, matching the encoder, which
                    // writes 129 for an entered 0.
                    if ((s32Parameters_ai[18] & 128) == 128)
                    {
                        ExpertenWEinsHystereseEingabefeld.Text = "0";
                    }
                    else
                    {
                        ExpertenWEinsHystereseEingabefeld.Text = s32Parameters_ai[18].ToString();
                    }
                    if ((s32Parameters_ai[34] & 128) == 128)
                    {
                        ExpertenWZweiHystereseEingabefeld.Text = "0";
                    }
                    else
                    {
                        ExpertenWZweiHystereseEingabefeld.Text = s32Parameters_ai[34].ToString();
                    }
                    ExpertenWEinsVerstaerkungEingabefeld.Text = s32Parameters_ai[19].ToString();
                    ExpertenWZweiVerstaerkungEingabefeld.Text = s32Parameters_ai[35].ToString();
                    ExpertenWEinsEmpfindlichkeitEingabefeld.Text = s32Parameters_ai[20].ToString();
                    ExpertenWZweiEmpfindlichkeitEingabefeld.Text = s32Parameters_ai[36].ToString();
                    ExpertenWEinsNahfeldEingabefeld.Text = s32Parameters_ai[21].ToString();
                    ExpertenWZweiNahfeldEingabefeld.Text = s32Parameters_ai[37].ToString();
                    ExpertenWEinsEchoverbreiterungEingabefeld.Text = s32Parameters_ai[22].ToString();
                    ExpertenWZweiEchoverbreiterungEingabefeld.Text = s32Parameters_ai[38].ToString();
                    ExpertenWEinsMehrfachscanEingabefeld.Text = s32Parameters_ai[24].ToString();
                    // Each multi-scan and switch-on delay count is also shown in seconds in the
                    // label beside it, using the cycle duration chosen above from index 51.
                    changeTimingTextFields(ExpertenWEinsMehrfachscanTextfeld3, s32Parameters_ai[24]);
                    ExpertenWZweiMehrfachscanEingabefeld.Text = s32Parameters_ai[40].ToString();
                    changeTimingTextFields(ExpertenWZweiMehrfachscanTextfeld3, s32Parameters_ai[40]);
                    ExpertenWEinsEinschaltverzEingabefeld.Text = s32Parameters_ai[25].ToString();
                    changeTimingTextFields(ExpertenWEinsEinschaltverzTextfeld3, s32Parameters_ai[25]);
                    ExpertenWZweiEinschaltverzEingabefeld.Text = s32Parameters_ai[41].ToString();
                    changeTimingTextFields(ExpertenWZweiEinschaltverzTextfeld3, s32Parameters_ai[41]);

                    // Transmit intensity is coded 4 maximal, 3 high, 2 medium and 1 small, the
                    // same codes the encoder writes; other values leave the buttons as they are.
                    switch (s32Parameters_ai[27])
                    {
                        case 4:
                            ExpertenWEinsSendeintensitaetMaximalRadioButton.Checked = true;
                            break;
                        case 3:
                            ExpertenWEinsSendeintensitaetHochRadioButton.Checked = true;
                            break;
                        case 2:
                            ExpertenWEinsSendeintensitaetMittelRadioButton.Checked = true;
                            break;
                        case 1:
                            ExpertenWEinsSendeintensitaetKleinRadioButton.Checked = true;
                            break;
                    }
                    switch (s32Parameters_ai[43])
                    {
                        case 4:
                            ExpertenWZweiSendeintensitaetMaximalRadioButton.Checked = true;
                            break;
                        case 3:
                            ExpertenWZweiSendeintensitaetHochRadioButton.Checked = true;
                            break;
                        case 2:
                            ExpertenWZweiSendeintensitaetMittelRadioButton.Checked = true;
                            break;
                        case 1:
                            ExpertenWZweiSendeintensitaetKleinRadioButton.Checked = true;
                            break;
                    }
                    // Indices 28 and 44 select TVG 1 or TVG 2 for each transducer.
                    switch (s32Parameters_ai[28])
                    {
                        case 1:
                            ExpertenWEinsTVG1RadioButton.Checked = true;
                            break;
                        case 2:
                            ExpertenWEinsTVG2RadioButton.Checked = true;
                            break;
                    }
                    switch (s32Parameters_ai[44])
                    {
                        case 1:
                            ExpertenWZweiTVG1RadioButton.Checked = true;
                            break;
                        case 2:
                            ExpertenWZweiTVG2RadioButton.Checked = true;
                            break;
                    }
                    // Index 49 stores the temperature with an offset of 32, e.g. 30 is shown as -2
                    // and 50 as 18; the encoder adds the 32 back.
                    int s32_temmValueForTempComp = s32Parameters_ai[49] - 32;
                    ExpertenWEinsWZweiTempKompensationEingabefeld.Text = s32_temmValueForTempComp.ToString();
                    // Index 48 picks one of the three compensation buttons (1 Konst18, 2 entered
                    // value, 3 NTC); values outside 1 to 3 and 129 to 131 leave the buttons and
                    // check box untouched.
                    switch (s32Parameters_ai[48])
                    {
                        case 1:
                            ExpertenWEinsWZweiTempKompKonst18_RadioButton.Checked = true;
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked = false;
                            break;
                        case 2:
                            ExpertenWEinsWZweiTempKompEingabe_RadioButton.Checked = true;
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked = false;
                            break;
                        case 3:
                            // The NTC button's CheckedChanged handler is detached while the button
                            // is checked and attached again afterwards, so loading parameters does
                            // not run it; removing with a new delegate works because delegates
                            // with the same target and method compare equal.
                            ExpertenWEinsWZweiTempKompNTC_RadioButton.CheckedChanged -= new EventHandler(ExpertenWEinsWZweiTempKompNTCRadioButton_CheckedChanged);
                            ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked = true;
                            this.ExpertenWEinsWZweiTempKompNTC_RadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsWZweiTempKompNTCRadioButton_CheckedChanged);
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked = false;
                            break;
                        // Values 129 to 131 are the modes 1 to 3 with bit 7 set, which also checks
                        // the "only by master" box. For values 1 to 3 the box is unchecked.
                        case 129:
                            ExpertenWEinsWZweiTempKompKonst18_RadioButton.Checked = true;
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked = true;
                            break;
                        case 130:
                            ExpertenWEinsWZweiTempKompEingabe_RadioButton.Checked = true;
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked = true;
                            break;
                        case 131:
                            ExpertenWEinsWZweiTempKompNTC_RadioButton.CheckedChanged -= new EventHandler(ExpertenWEinsWZweiTempKompNTCRadioButton_CheckedChanged);
                            ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked = true;
                            this.ExpertenWEinsWZweiTempKompNTC_RadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsWZweiTempKompNTCRadioButton_CheckedChanged);
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked = true;
                            break;
                    }
                    // Index 50 unchecks (1) or checks (2) the transmission check box; other values
                    // leave it as it is.
                    if (s32Parameters_ai[50] == 1)
                    {
                        ExpertenWeinsWzweiTempCompTransmissionCheckbox.Checked = false;
                    }
                    else if (s32Parameters_ai[50] == 2)
                    {
                        ExpertenWeinsWzweiTempCompTransmissionCheckbox.Checked = true;
                    }
                    // After a successful load the form counts as unchanged: both flags are cleared
                    // and both write buttons return to the normal control color.
                    bWurdeTempKompDurchMasterCheckBoxAngeklickt = false;
                    bParameterWurdenVeraendertOhneZuSchreiben_g = false;
                    StandardParameterSchreibenButton.BackColor = SystemColors.Control;
                    ExpertenParameterSchreibenButton.BackColor = SystemColors.Control;
                    s32_return = 0; // Erfolg
                    

                }
                // Both field images are redrawn even when the array was rejected, so they show the
                // current state of the controls.
                updateImageOfFieldW1();
                updateImageOfFieldW2();
            }
            catch
            {
            }
            // An exception thrown before the success assignment returns -1, while one thrown by
            // the redraws after it still returns 0.
            return s32_return;
        }
        /// <summary>
        /// Writes the control states into the caller's array at fixed indices, the inverse of
        /// parameterToGraphics, and returns 0 or an error code. Each failing field overwrites
        /// s32_return, so with several bad fields the last one's code is returned; the fingerprint
        /// and timestamp are added only when no field failed. Every path writes index 51 unguarded,
        /// so a null array or one shorter than 52 entries ends in the outer catch with -1.
        /// </summary>
        private int GetParametersFromUIAndSetFingerprintAndTimestamp(ref int[] s32parameterArray_aio)
        {
            int s32_return = 0;
            try
            {
                // Transducer 1 gets mode 2 whenever its standard area button is not checked.
                if (StandardWEinsBetriebsartBereichNormalButton.Checked == true)
                {
                    s32parameterArray_aio[3] = 1;
                }
                else
                {
                    s32parameterArray_aio[3] = 2;
                }

                // If neither mode button of transducer 2 is checked, index 4 keeps the value the
                // array already held.
                if (StandardWZweiBetriebsartBereichNormalButton.Checked == true)
                {
                    s32parameterArray_aio[4] = 1;
                }
                else if (StandardWZweiBetriebsartBereichNurHauptachseButton.Checked == true)
                {
                    s32parameterArray_aio[4] = 2;
                }

                // When the menu item's text equals the localized text for logging transducer 2 on,
                // bit 7 (128) is added to index 4, the flag parameterToGraphics reads as logged
                // off; the comparison only matches if the menu text was set in the language
                // s32language_g selects.
                if(wandler2AbmeldenToolStripMenuItem.Text == getText(s32language_g, textIndex.Wandler2anmelden))
                {
                    s32parameterArray_aio[4] |= 128;
                }

                if (StandardWEinsWZweiMeldeausgHighAktivRadioButton.Checked == true)
                {
                    s32parameterArray_aio[5] = 1;
                }
                else
                {
                    s32parameterArray_aio[5] = 2;
                }

                //Wird automatisch hinzugefügt:
                s32parameterArray_aio[6] = 255;		// no change

                if (StandardOSSDVerdrahtungAlleEinzelnRadioButton.Checked == true)
                {
                    s32parameterArray_aio[7] = 1;
                }
                else
                {
                    s32parameterArray_aio[7] = 2;
                }

                try
                {
                    // Convert.ToUInt16 throws on non-numbers, negatives and values above 65535,
                    // all reported as error 36; example: "0" becomes 254, the value the decoder
                    // shows as 0, while "251" returns error 36 with 251 left in the array.
                    s32parameterArray_aio[8] = Convert.ToUInt16(StandardWiederAnlaufTextbox.Text);
                    if (s32parameterArray_aio[8] > 250)
                    {
                        s32_return = FEHLER_36_STANDARD_AUTOM_WIEDERANLAUF_MUSS_0_BIS_250_SEIN;
                    }
                    else if (s32parameterArray_aio[8] == 0)
                    {
                        s32parameterArray_aio[8] = 254;
                    }
                }
                catch
                {
                    s32_return = FEHLER_36_STANDARD_AUTOM_WIEDERANLAUF_MUSS_0_BIS_250_SEIN;
                }

                if (StandardPowerOnSofort.Checked == true)
                {
                    s32parameterArray_aio[9] = 1;
                }
                else
                {
                    s32parameterArray_aio[9] = 2;
                }


                if (StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked == false)
                {
                    s32parameterArray_aio[10] = 1;
                }
                else
                {
                    s32parameterArray_aio[10] = 2;
                }


                try
                {
                    // The switch points use Convert.ToInt16, so negative entries from -32768 up
                    // are accepted here, unlike the unsigned fields further down.
                    s32parameterArray_aio[16] = Convert.ToInt16(StandardWEinsSP1Eingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_39_STANDARD_OSSD_EINS_HY_SP1_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[17] = Convert.ToInt16(StandardWEinsSP2Eingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_40_STANDARD_OSSD_EINS_HY_SP2_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[32] = Convert.ToInt16(StandardWZweiSP1Eingabefeld.Text);
                }
                catch
                {
                    // Failures of transducer 2's switch points report the bare codes 52 and 53.
                    s32_return = 52;
                }
                try
                {
                    s32parameterArray_aio[33] = Convert.ToInt16(StandardWZweiSP2Eingabefeld.Text);
                }
                catch
                {
                    s32_return = 53;
                }


                try
                {
                    // An entered hysteresis of 0 is stored as 129 (bit 7 set), which the decoder
                    // turns back into "0"; other values, negative ones included, are stored
                    // unchanged.
                    int s32_hysValue = Convert.ToInt16(ExpertenWEinsHystereseEingabefeld.Text);
                    if(s32_hysValue == 0)
                    { 
                        s32parameterArray_aio[18] = 129;        
                    }
                    else s32parameterArray_aio[18] = s32_hysValue;    
				}                    
                catch
                {
                    s32_return = FEHLER_41_STANDARD_AUSWERTUNG_EINS_HYSTERESE_FALSCH;
                }
                try
                {
                    int s32_hysValue2 = Convert.ToInt16(ExpertenWZweiHystereseEingabefeld.Text);
                    if (s32_hysValue2 == 0)
                    {
                        s32parameterArray_aio[34] = 129;        // siehe Parameterbeschreibung
                    }
                    else s32parameterArray_aio[34] = s32_hysValue2;
                }
                catch
                {
                    s32_return = FEHLER_54_STANDARD_AUSWERTUNG_ZWEI_HYSTERESE_FALSCH;
                }
                try
                {
                    // Gain, sensitivity, near field and echo widening are parsed as unsigned
                    // 16-bit values with no range check, so anything from 0 to 65535 passes.
                    s32parameterArray_aio[19] = Convert.ToUInt16(ExpertenWEinsVerstaerkungEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_42_STANDARD_AUSWERTUNG_EINS_VERSTAERKUNG_FALSCH;
                }
                try
                {
                     s32parameterArray_aio[35] = Convert.ToUInt16(ExpertenWZweiVerstaerkungEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_55_STANDARD_AUSWERTUNG_ZWEI_VERSTAERKUNG_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[20] = Convert.ToUInt16(ExpertenWEinsEmpfindlichkeitEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_43_STANDARD_AUSWERTUNG_EINS_EMPFINDLICHKEIT_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[36] = Convert.ToUInt16(ExpertenWZweiEmpfindlichkeitEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_56_STANDARD_AUSWERTUNG_ZWEI_EMPFINDLICHKEIT_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[21] = Convert.ToUInt16(ExpertenWEinsNahfeldEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_44_STANDARD_AUSWERTUNG_EINS_NAHFELD_AUSBLENDUNG_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[37] = Convert.ToUInt16(ExpertenWZweiNahfeldEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_57_STANDARD_AUSWERTUNG_ZWEI_NAHFELD_AUSBLENDUNG_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[22] = Convert.ToUInt16(ExpertenWEinsEchoverbreiterungEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_45_STANDARD_AUSWERTUNG_EINS_ECHOVERBREITERUNG_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[38] = Convert.ToUInt16(ExpertenWZweiEchoverbreiterungEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_58_STANDARD_AUSWERTUNG_ZWEI_ECHOVERBREITERUNG_FALSCH;
                }
                s32parameterArray_aio[23] = 255;		// no change
                s32parameterArray_aio[39] = 255;		// no change

                try
                {
                    // Multi-scan and switch-on delay are stored as raw cycle counts; the seconds
                    // shown next to them are only derived from these counts.
                    s32parameterArray_aio[24] = Convert.ToUInt16(ExpertenWEinsMehrfachscanEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_47_STANDARD_AUSWERTUNG_EINS_MEHRFACHSCANSUPPRESSION_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[40] = Convert.ToUInt16(ExpertenWZweiMehrfachscanEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_60_STANDARD_AUSWERTUNG_ZWEI_MEHRFACHSCANSUPPRESSION_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[25] = Convert.ToUInt16(ExpertenWEinsEinschaltverzEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_48_STANDARD_AUSWERTUNG_EINS_EINSCHALTVERZOEGERUNG_FALSCH;
                }
                try
                {
                    s32parameterArray_aio[41] = Convert.ToUInt16(ExpertenWZweiEinschaltverzEingabefeld.Text);
                }
                catch
                {
                    s32_return = FEHLER_61_STANDARD_AUSWERTUNG_ZWEI_EINSCHALTVERZOEGERUNG_FALSCH;
                }

                s32parameterArray_aio[26] = 1;          // 0x60.14: Anzahl der Messungen von jedem Wandler 
                s32parameterArray_aio[42] = 1;


                // Im Experten-Mode wird der Wert "4" = Maximal ausgesendet, was dem Standard-Mode entspricht.
                if (ExpertenWEinsSendeintensitaetMaximalRadioButton.Checked == true)
                {
                    s32parameterArray_aio[27] = 4;		
                }
                else if (ExpertenWEinsSendeintensitaetHochRadioButton.Checked == true)
                {
                    s32parameterArray_aio[27] = 3;
                }
                else if (ExpertenWEinsSendeintensitaetMittelRadioButton.Checked == true)
                {
                    s32parameterArray_aio[27] = 2;
                }
                else
                {
                    // With none of the upper three intensity buttons checked, the small level 1 is
                    // written.
                    s32parameterArray_aio[27] = 1;
                }
                if (ExpertenWZweiSendeintensitaetMaximalRadioButton.Checked == true)
                {
                    s32parameterArray_aio[43] = 4;
                }
                else if (ExpertenWZweiSendeintensitaetHochRadioButton.Checked == true)
                {
                    s32parameterArray_aio[43] = 3;
                }
                else if (ExpertenWZweiSendeintensitaetMittelRadioButton.Checked == true)
                {
                    s32parameterArray_aio[43] = 2;
                }
                else
                {
                    s32parameterArray_aio[43] = 1;
                }
                    

                if (ExpertenWEinsTVG1RadioButton.Checked == true)
                {
                    s32parameterArray_aio[28] = 1;
                }
                else
                {
                    // Any state other than TVG 1 checked is written as 2, for both transducers.
                    s32parameterArray_aio[28] = 2;
                }
                if (ExpertenWZweiTVG1RadioButton.Checked == true)
                {
                    s32parameterArray_aio[44] = 1;
                }
                else
                {
                    s32parameterArray_aio[44] = 2;
                }

                // Index 48 combines the chosen button (1 to 3) with the master check box, which
                // adds 128; e.g. the entered-value button with the box checked gives 130.
                if ((ExpertenWEinsWZweiTempKompKonst18_RadioButton.Checked == true) && (!ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked))
                {
                    s32parameterArray_aio[48] = 1;
                }
                else if ((ExpertenWEinsWZweiTempKompEingabe_RadioButton.Checked == true) && (!ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked))
                {
                    s32parameterArray_aio[48] = 2;
                    try
                    {
                        // Only the two entered-value modes write index 49, adding 32 so that -5
                        // becomes 27; in the other modes index 49 keeps whatever the array held.
                        s32parameterArray_aio[49] = (Convert.ToInt16(ExpertenWEinsWZweiTempKompensationEingabefeld.Text)) + 32;
                    }
                    catch
                    {
                        s32_return = FEHLER_66_TEMPERATURKOMPENSATION_MUSS_EINEN_INTEGER_WERT_ZWISCHEN_32_UND_32_HABEN;
                    }
                }
                else if ((ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked == true) && (!ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked))
                {
                    s32parameterArray_aio[48] = 3;
                }
                else if ((ExpertenWEinsWZweiTempKompKonst18_RadioButton.Checked == true) && ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked == true)
                {
                    s32parameterArray_aio[48] = 129;
                }
                else if ((ExpertenWEinsWZweiTempKompEingabe_RadioButton.Checked == true) && (ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Checked == true))
                {
                    s32parameterArray_aio[48] = 130;
                    try
                    {
                        s32parameterArray_aio[49] = (Convert.ToInt16(ExpertenWEinsWZweiTempKompensationEingabefeld.Text)) + 32;
                    }
                    catch
                    {
                        s32_return = FEHLER_66_TEMPERATURKOMPENSATION_MUSS_EINEN_INTEGER_WERT_ZWISCHEN_32_UND_32_HABEN;
                    }
                }
                else
                {
                    // The final else covers the NTC button with the box checked, and also any
                    // state in which no compensation button is checked.
                    s32parameterArray_aio[48] = 131;
                }
                // The transmission check box is written to index 50 as 1 when unchecked and 2 when
                // checked.
                if(!ExpertenWeinsWzweiTempCompTransmissionCheckbox.Checked)
                {
                    s32parameterArray_aio[50] = 1;
                }
                else
                {
                    s32parameterArray_aio[50] = 2;
                }

                // Index 51 mirrors the decoder: 1 to 3 for kind 2 and 129 to 131 for kind 1, with
                // the high level written whenever neither off nor medium is checked; kind 0 also
                // gets 129.
                if(s32_kindOfValneTro_g == 2)
                {
                    if (ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG.Checked)
                    {
                        s32parameterArray_aio[51] = 1;
                    }
                    else if (ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG.Checked)
                    {
                        s32parameterArray_aio[51] = 2;
                    }
                    else
                    {
                        s32parameterArray_aio[51] = 3;
                    }
                }
                else if(s32_kindOfValneTro_g == 1)
                {
                    if (ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG.Checked)
                    {
                        s32parameterArray_aio[51] = 129;
                    }
                    else if (ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG.Checked)
                    {
                        s32parameterArray_aio[51] = 130;
                    }
                    else
                    {
                        s32parameterArray_aio[51] = 131;
                    }
                }
                else
                {
                    s32parameterArray_aio[51] = 129;
                }

                // The fingerprint and timestamp step runs only when every field parsed, and its
                // result replaces the return value.
                if(s32_return == 0)
                {
                    // Aufruf des Zeitstempelfeldes im aktuellen Parameter-Array.
                    s32_return = setFingerprintAndTimestampToParameters(ref s32parameterArray_aio);
                }
            }
            catch
            {
				s32_return = -1;
            }
            return s32_return;
        }
        /// <summary>
        /// Sets the fonts of objCtl and the controls below it to 8.25 pt scaled by f_HeightRatio,
        /// e.g. a ratio of 1.2 gives 9.9 pt. Each call, recursive ones included, increments
        /// i_againstHangUp, which this method never resets, so from the 100th call on nothing is
        /// resized.
        /// </summary>
        public void ResizeControlStore(Control objCtl)
        {
            i_againstHangUp++;
            if (i_againstHangUp < 100)
            { //Alles do
                if (objCtl.HasChildren == true)
                {
                    foreach (Control objChildCtl in objCtl.Controls)
                    {
                        if (objChildCtl.HasChildren == true) ResizeControlStore(objChildCtl);
                        else
                        {   //Do this
                            // The new font keeps family, style and unit of the old one; the last
                            // argument passes 0 as the GDI character set.
                            objChildCtl.Font = new Font(objChildCtl.Font.FontFamily, 8.25f * f_HeightRatio, objChildCtl.Font.Style, objChildCtl.Font.Unit, 0);
                        }
                    }
                    //Den Middle Rekusionsstep machen!
                    objCtl.Font = new Font(objCtl.Font.FontFamily, 8.25f * f_HeightRatio, objCtl.Font.Style, objCtl.Font.Unit, 0);
                }
                else
                {   //Do this
                    objCtl.Font = new Font(objCtl.Font.FontFamily, 8.25f * f_HeightRatio, objCtl.Font.Style, objCtl.Font.Unit, 0);
                }
            }
        }

        /// <summary>
        /// Ereignis wird ausgelöst, wenn die Anwendung die Proportionen verändert wird.
        /// Wird das Fenster minimiert, wird die Echoanzeige gestoppt.
        /// </summary>
        /// <param name="sender">unbenutzt</param>
        /// <param name="e">unbenutzt</param>
        private void mainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing stops the echo display; restoring the window does not restart it here.
            if(this.WindowState == FormWindowState.Minimized)
            {
                StopEcho();
            }
        }

        private void myTimeout_g_Tick(object sender, EventArgs e)
        {
            // 300000 ms is five minutes without keyboard or mouse input, measured by GetIdleTime
            // across the whole session rather than only this window.
            if (GetIdleTime() >= 300000)
            {
                // A slave form is closed outright after stopping the echo and running the
                // Schutzfeld cancel handler; it does not log off.
                if (bIsThisSlaveForm)
                {
                    StopEcho();
                    SchutzfeldAbbrechen_Button_Click(new object(), new EventArgs());
                    this.Close();
                }
                else if ((myCommunication_g != null) && (myCommunication_g.getSecurityLevel() > 0) && (myCommunication_g.getSecurityLevel() < 3))
                {
                    StopEcho();
                    SchutzfeldAbbrechen_Button_Click(new object(), new EventArgs());
                    // The log-off runs on a new thread, so the timer tick returns without waiting
                    // for it.
                    Thread myThread = new Thread(AbmeldenTimeout);
                    myThread.Start();
                }
            }
        }
        private void AbmeldenTimeout()
        {
            // Waits one second, then Invoke runs Abmelden on the UI thread and blocks until it has
            // finished.
            Thread.Sleep(1000);
            this.Invoke(new MethodInvoker(Abmelden));
            // The timeout message is shown only after the log-off has completed, with the form
            // passed as owner.
            Error.ShowError(s32language_g, -1, Error.LOGG_OFF_CAUSED_BY_TIMEOUT_C, this, getText(s32language_g, textIndex.GarririxValneTro));
        }

        public static uint GetIdleTime()
        {
            NativeMethods.LASTINPUTINFO objLastInputInfo = new NativeMethods.LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to hold the structure size before the call.
            objLastInputInfo.cbSize = (uint)Marshal.SizeOf(objLastInputInfo);
            NativeMethods.GetLastInputInfo(ref objLastInputInfo);

            // dwTime and Environment.TickCount are both millisecond counts since system start; in
            // the default unchecked context the unsigned subtraction wraps, so the difference
            // stays right across the rollover, e.g. 5 − 4294967291 gives 10.
            return ((uint)Environment.TickCount - objLastInputInfo.dwTime);
        }

        /// <summary>
        /// Set from the interference suppression level when parameters are loaded; until then (and
        /// offline) the cycle without interference suppression.
        /// </summary>
        private double measurementCycleDurationInSeconds_g = measurementCycleDurationStandard_g;
        /// <summary>
        /// Cycle durations in seconds for the three suppression levels (33 ms off, 44 ms medium, 50
        /// ms high); changeTimingTextFields multiplies cycle counts by whichever one index 51
        /// selected.
        /// </summary>
        private const double measurementCycleDurationStandard_g = 0.033;
        private const double measurementCycleDurationMutInterferenceSuppressionMedium_g = 0.044;
        private const double measurementCycleDurationMutInterferenceSuppressionHigh_g = 0.050;

        /// <summary>
        /// These three buttons form the suppression choice read from and written to index 51.
        /// </summary>
        private RadioButton ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG;
        private RadioButton ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG;
        private RadioButton ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG;
        /// <summary>
        /// Written to index 50 as 1 when unchecked and 2 when checked.
        /// </summary>
        private CheckBox ExpertenWeinsWzweiTempCompTransmissionCheckbox;

        /// <summary>
        /// Holds the compensation temperature without the offset of 32 used at index 49.
        /// </summary>
        private TextBox ExpertenWEinsWZweiTempKompensationEingabefeld;
        private RadioButton ExpertenWEinsWZweiTempKompEingabe_RadioButton;
        private RadioButton ExpertenWEinsWZweiTempKompNTC_RadioButton;
        private RadioButton ExpertenWEinsWZweiTempKompKonst18_RadioButton;
        /// <summary>
        /// When checked, bit 7 is added to the mode written at index 48.
        /// </summary>
        private CheckBox ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox;
        private Button ExpertenParameterSchreibenButton;
        private Label ExpertenWZweiMehrfachscanTextfeld3;
        private Label ExpertenWZweiEinschaltverzTextfeld3;
        private RadioButton ExpertenWZweiSendeintensitaetMaximalRadioButton;
        private RadioButton ExpertenWZweiSendeintensitaetHochRadioButton;
        private RadioButton ExpertenWZweiSendeintensitaetMittelRadioButton;
        private RadioButton ExpertenWZweiSendeintensitaetKleinRadioButton;
        private RadioButton ExpertenWZweiTVG2RadioButton;
        private RadioButton ExpertenWZweiTVG1RadioButton;
        private TextBox ExpertenWZweiHystereseEingabefeld;
        private TextBox ExpertenWZweiEchoverbreiterungEingabefeld;
        private TextBox ExpertenWZweiNahfeldEingabefeld;
        private TextBox ExpertenWZweiEinschaltverzEingabefeld;
        private TextBox ExpertenWZweiMehrfachscanEingabefeld;
        private TextBox ExpertenWZweiEmpfindlichkeitEingabefeld;
        private TextBox ExpertenWZweiVerstaerkungEingabefeld;
        private Label ExpertenWEinsMehrfachscanTextfeld3;
        private Label ExpertenWEinsEinschaltverzTextfeld3;
        private RadioButton ExpertenWEinsTVG2RadioButton;
        private RadioButton ExpertenWEinsTVG1RadioButton;
        private RadioButton ExpertenWEinsSendeintensitaetMaximalRadioButton;
        private RadioButton ExpertenWEinsSendeintensitaetHochRadioButton;
        private RadioButton ExpertenWEinsSendeintensitaetMittelRadioButton;
        private RadioButton ExpertenWEinsSendeintensitaetKleinRadioButton;
        private TextBox ExpertenWEinsHystereseEingabefeld;
        private TextBox ExpertenWEinsEchoverbreiterungEingabefeld;
        private TextBox ExpertenWEinsNahfeldEingabefeld;
        private TextBox ExpertenWEinsEinschaltverzEingabefeld;
        private TextBox ExpertenWEinsMehrfachscanEingabefeld;
        private TextBox ExpertenWEinsEmpfindlichkeitEingabefeld;
        private TextBox ExpertenWEinsVerstaerkungEingabefeld;
        
        private RadioButton StandardWZweiBetriebsartBereichNurHauptachseButton;
        private RadioButton StandardWZweiBetriebsartBereichNormalButton;
        /// <summary>
        /// Only its Checked state is read for index 10; loading sets the SDO state through the menu
        /// handlers instead.
        /// </summary>
        private CheckBox StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox;
        private RadioButton StandardPowerOnSofort;
        private RadioButton StandardPowerOnSchuztfeldVerletzen;
        private Label StandardAutomWiederanlaufSekundenTextfeld;
        /// <summary>
        /// Text of the restart count; "0" is sent as 254 and 1 to 250 as entered.
        /// </summary>
        private TextBox StandardWiederAnlaufTextbox;
        private RadioButton StandardOSSDVerdrahtungNurMasterRadioButton;
        private RadioButton StandardOSSDVerdrahtungAlleEinzelnRadioButton;
        private Button StandardParameterSchreibenButton;
        private RadioButton StandardWEinsWZweiMeldeausgLowAktivRadioButton;
        private RadioButton StandardWEinsWZweiMeldeausgHighAktivRadioButton;
        
        public TextBox StandardWEinsSP2Eingabefeld;
        private TextBox StandardWEinsSP1Eingabefeld;
        private RadioButton StandardWEinsBetriebsartBereichNormalButton;
        public TextBox StandardWZweiSP2Eingabefeld;
        private TextBox StandardWZweiSP1Eingabefeld;
        /// <summary>
        /// While null, the idle timeout of a non-slave form does nothing.
        /// </summary>
        private Communication myCommunication_g = null;
        /// <summary>
        /// Cleared by parameterToGraphics after a successful load, together with resetting the
        /// write button colors.
        /// </summary>
        private bool bParameterWurdenVeraendertOhneZuSchreiben_g = false;
        /// <summary>
        /// Its text, not a flag, decides bit 7 of index 4 when encoding.
        /// </summary>
        private ToolStripMenuItem wandler2AbmeldenToolStripMenuItem;
        /// <summary>
        /// Language index passed to getText and Error.ShowError; it also picks the localized string
        /// the menu item text is compared with.
        /// </summary>
        public int s32language_g = 0;
    }
}

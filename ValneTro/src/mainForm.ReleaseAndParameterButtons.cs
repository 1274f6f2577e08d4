/*
 * Runs the release and safety-area check of one or two transducers and handles the parameter read
 * and write buttons of the main form. Schutzfeldueberpruefung starts the check through
 * myCommunication_g. It then polls results every 100 ms in a loop on the UI thread and draws them
 * onto two progress bars until the shared s32BreakupWhileFlag_g leaves 0. The cancel button sets
 * that flag to 1 while Application.DoEvents lets its click run. For address 223 or the global
 * address, QuittierenButton_Click later creates the protocol and exits a completed check. Reading
 * and writing parameters replace s32ParametersOfCurrentDevice_ag, redraw it and mark the buttons
 * with a check mark that resetParameterButtonsTimer clears on its next tick.
 */
using System;
using System.Windows.Forms;

namespace ValneTro
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Checks transducer 1 first. If that check reports result code 3 and parameter index 4 is
        /// below 129, it then checks transducer 2. Returns 0 only when the shared flag ends at 7,
        /// otherwise -1. The flag records why the loops ended: 1 for cancel, 2 for a failed exit at
        /// address 223, 4 or 5 for a failed start of the transducer 1 or 2 check, and 7 for
        /// complete. The first polling loop runs only if the flag is 0 on entry, because this
        /// method does not set it before that loop.
        /// </summary>
        private int Schutzfeldueberpruefung(int addr_i)
        {
            // Becomes 0 only in the final branch for flag 7; every other path returns -1.
            int s32Result_l = -1;
            // Zähler der empfangenen Ergebnisse, erst danach wird die Fortschrittsanzeige freigegeben
            int s32ResultCounter_l = 0;
            int s32Error_l = -1;

            // temp is the address actually sent to the device. Only 0 and 223 get an explicit
            // start command. Any other address skips StartSchutzfeldueberpruefung and continues as
            // if the start had returned 0.
            int temp = addr_i;
            // Wenn Sensoradresse ist die globale Sensoradresse,
            // dann die Schutzfeldüberprüfung mit der höchsten Wandleradresse starten.
            if (addr_i == 255)
            {
                temp = 223;
            }

            if (temp == 0)
            {
                s32Error_l = myCommunication_g.StartSchutzfeldueberpruefung(temp);
                // After a start at address 0 the method blocks the UI thread for 500 ms before the
                // first Schutzfeldueberpruefung request; address 223 gets no such pause.
                System.Threading.Thread.Sleep(500);
            }
            else if (temp == 223)
            {
                s32Error_l = myCommunication_g.StartSchutzfeldueberpruefung(temp);
            }
            else
            {
                s32Error_l = 0;
            }

            // A nonzero start result skips everything below, including the exit call and the
            // status text, so the method returns -1 and leaves FreigabeMeldungLabel unchanged.
            if (s32Error_l == 0)
            {
                // The second argument selects the transducer: 1 here, 2 in the second phase. A
                // nonzero result sets flag 4 and skips this loop.
                if (myCommunication_g.Schutzfeldueberpruefung(temp, 1) == 0)
                {
                    int[] p_u8_Result = null;
                    // The bar stays disabled until three results have been counted by the warm-up
                    // counter below.
                    SchutzfeldWandler1ProgressBar.Enabled = false;

                    // The interval width comes from the parameter at index 16, divided by 10 with
                    // integer division. The index is clamped to the last index of the Anzahl
                    // table, then used to read the Breite table. Example: a value of 47 gives
                    // index 4; with an Anzahl table of 3 entries it is clamped to 2.
                    int s32IntervallIndex_l = s32ParametersOfCurrentDevice_ag[16] / 10;
                    if (s32IntervallIndex_l > s32Table_SafetyAreaIntervallAnzahl_ag.Length - 1)
                    {
                        s32IntervallIndex_l = s32Table_SafetyAreaIntervallAnzahl_ag.Length - 1;
                    }
                    int s32IntervallBreite_l = s32Table_SafetyAreaIntervallBreite_ag[s32IntervallIndex_l];

                    // Setting Value to 0, then Refresh and DoEvents, makes the reset bar visible
                    // before the blocking loop starts.
                    SchutzfeldWandler1ProgressBar.Value = 0;
                    SchutzfeldWandler1ProgressBar.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    int[] s32FreigabeValue_l = new int[1];
                    // This polling loop runs on the UI thread and ends only when the flag changes:
                    // result code 3 sets it to 7 below, and the cancel button sets 1 during
                    // DoEvents. There is no count limit, so it keeps polling every 100 ms until
                    // one of these happens.
                    while (s32BreakupWhileFlag_g == 0)
                    {
                        // The highlighted interval trails the bar value by one interval width,
                        // floored at 0, using the value left from the previous pass. With Value 80
                        // and width 20 the interval is 60 to 80; with Value 15 it is 0 to 15.
                        if (SchutzfeldWandler1ProgressBar.Value - s32IntervallBreite_l > 0)
                        {
                            SchutzfeldWandler1ProgressBar.IntervalStart = SchutzfeldWandler1ProgressBar.Value - s32IntervallBreite_l;
                        }
                        else
                        {
                            SchutzfeldWandler1ProgressBar.IntervalStart = 0;
                        }
                        SchutzfeldWandler1ProgressBar.IntervalEnd = SchutzfeldWandler1ProgressBar.Value;

                        // A null result only shows the no-bytes text. The bar, counter and
                        // distance label keep their state and the loop goes on.
                        p_u8_Result = myCommunication_g.getResult(temp);
                        if (p_u8_Result == null)
                        {
                            FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.KeineBytesEmpfangen);
                        }
                        else
                        {
                            try
                            {
                                // Called for every non-null result. If it throws, or returns null
                                // so that index 0 throws, the catch hides the circle, the counter
                                // does not advance, and the array keeps its previous content.
                                s32FreigabeValue_l = myCommunication_g.GetFreigabeValueUC1(temp);
                                // Warm-up: the first three successful calls only count up. On the
                                // fourth call (counter 3) the bar is enabled and set to parameter
                                // 16 plus the width, capped at SAMPLEMAX_C, and the counter moves
                                // to 4. After that this block only re-enables the bar. Example:
                                // parameter 100 with width 20 gives Value 120.
                                if (s32ResultCounter_l > 2)
                                {
                                    SchutzfeldWandler1ProgressBar.Enabled = true;
                                    if (s32ResultCounter_l == 3)
                                    {
                                        if (s32ParametersOfCurrentDevice_ag[16] + s32IntervallBreite_l > SAMPLEMAX_C)
                                        {
                                            SchutzfeldWandler1ProgressBar.Value = SAMPLEMAX_C;
                                        }
                                        else
                                        {
                                            SchutzfeldWandler1ProgressBar.Value = s32ParametersOfCurrentDevice_ag[16] + s32IntervallBreite_l;
                                        }
                                        s32ResultCounter_l++;
                                    }
                                }
                                else
                                {
                                    s32ResultCounter_l++;
                                }

                                // The circle marks the release distance on the bar. A value of 0
                                // hides it, and CirclePosition is still set to 0.
                                if (s32FreigabeValue_l[0] != 0)
                                {
                                    SchutzfeldWandler1ProgressBar.CircleEnabled = true;
                                }
                                else
                                {
                                    SchutzfeldWandler1ProgressBar.CircleEnabled = false;
                                }
                                SchutzfeldWandler1ProgressBar.CirclePosition = s32FreigabeValue_l[0];
                                SchutzfeldWandler1ProgressBar.Refresh();
                            }
                            catch
                            {
                                SchutzfeldWandler1ProgressBar.CircleEnabled = false;
                                SchutzfeldWandler1ProgressBar.CirclePosition = 0;
                                SchutzfeldWandler1ProgressBar.Refresh();
                            }

                            // After a throw the array still holds the previous value, so the label
                            // repeats the last distance. A null return skips the label.
                            if (s32FreigabeValue_l != null)
                            {
                                FreigabeDistanzLabelWEins.Text = System.Convert.ToString(s32FreigabeValue_l[0]);
                            }

                            // Byte 0 of the result carries transducer 1's status: 10 to 250 is
                            // treated as a bar position, anything else as a status code for the
                            // switch. Example: 120 with width 20 sets Value to 100, while 25 with
                            // width 30 falls to 0.
                            if (p_u8_Result[0] <= 250 && p_u8_Result[0] >= 10)
                            {
                                SchutzfeldWandler1ProgressBar.Value = p_u8_Result[0];
                                if (SchutzfeldWandler1ProgressBar.Value - s32IntervallBreite_l > 0)
                                {
                                    SchutzfeldWandler1ProgressBar.Value -= s32IntervallBreite_l;
                                }
                                else
                                {
                                    SchutzfeldWandler1ProgressBar.Value = 0;
                                }

                                // A null release value takes the else branch and shows the
                                // object-detected text.
                                if (s32FreigabeValue_l != null && s32FreigabeValue_l[0] == 0)
                                {
                                    FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.keinObjektImPrufbereich);
                                }
                                else
                                {
                                    FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.ObjektErkannt);
                                }
                                // Yellow marks a measured position or no object; red is used for
                                // codes 2 and 4, and green for completion.
                                SchutzfeldWandler1ProgressBar.ForeColor = System.Drawing.Color.Yellow;
                            }
                            else
                            {
                                // Values 1, 5 to 9, above 250, or negative match no case and leave
                                // labels and colour as they were.
                                switch (p_u8_Result[0])
                                {
                                    case 0:
                                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.keinObjektImPrufbereich);
                                        SchutzfeldWandler1ProgressBar.ForeColor = System.Drawing.Color.Yellow;
                                        break;
                                    case 2:
                                        FreigabeDistanzLabelWEins.Text = "X";
                                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.SchutzfeldNochNichtFrei);
                                        SchutzfeldWandler1ProgressBar.ForeColor = System.Drawing.Color.Red;
                                        break;
                                    case 3:
                                        FreigabeDistanzLabelWEins.Text = "✓";
                                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.SchutzfeldueberpruefungWEinsKomplett);
                                        // Flag 7 ends the loop after the current Sleep and
                                        // DoEvents. It is the condition for the transducer 2 phase
                                        // and for the success text.
                                        s32BreakupWhileFlag_g = 7;
                                        SchutzfeldWandler1ProgressBar.ForeColor = System.Drawing.Color.Green;
                                        // On completion the bar is filled to its maximum and the
                                        // circle and interval are cleared.
                                        SchutzfeldWandler1ProgressBar.Value = SchutzfeldWandler1ProgressBar.Maximum;
                                        SchutzfeldWandler1ProgressBar.CircleEnabled = false;
                                        SchutzfeldWandler1ProgressBar.IntervalStart = 0;
                                        SchutzfeldWandler1ProgressBar.IntervalEnd = 0;
                                        SchutzfeldWandler1ProgressBar.Refresh();
                                        break;
                                    case 4:
                                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.KabelbruchErkannt);
                                        SchutzfeldWandler1ProgressBar.ForeColor = System.Drawing.Color.Red;
                                        break;
                                }
                            }
                        }
                        // Sleep sets the 100 ms poll rate. DoEvents then runs queued UI events,
                        // which is how a cancel click can set the flag while this loop holds the
                        // UI thread. Other handlers can also run inside this call.
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    // Flag 4 leads to the error text in the final branch and, for address 223, to
                    // the exit call.
                    s32BreakupWhileFlag_g = 4;
                }

                // Transducer 2 is checked only after transducer 1 completed and when parameter
                // index 4 is below 129. Otherwise flag 7 goes straight to the success text.
                if ((s32BreakupWhileFlag_g == 7) && (s32ParametersOfCurrentDevice_ag[4] < 129))
                {
                    // The warm-up counter restarts for transducer 2, so its bar is also enabled
                    // only from the fourth result.
                    s32ResultCounter_l = 0;
                    SchutzfeldWandler2ProgressBar.Enabled = false;

                    // Uses the same width lookup as transducer 1, taken from parameter index 32.
                    int s32IntervallIndexZwei_l = s32ParametersOfCurrentDevice_ag[32] / 10;
                    if (s32IntervallIndexZwei_l > s32Table_SafetyAreaIntervallAnzahl_ag.Length - 1)
                    {
                        s32IntervallIndexZwei_l = s32Table_SafetyAreaIntervallAnzahl_ag.Length - 1;
                    }
                    int s32IntervallBreiteZwei_l = s32Table_SafetyAreaIntervallBreite_ag[s32IntervallIndexZwei_l];

                    // Unlike phase 1, the bar is reset here before the start request is sent.
                    SchutzfeldWandler2ProgressBar.Value = 0;
                    SchutzfeldWandler2ProgressBar.Refresh();
                    System.Windows.Forms.Application.DoEvents();

                    if (myCommunication_g.Schutzfeldueberpruefung(temp, 2) == 0)
                    {
                        // The flag is still 7 from phase 1 and must return to 0, or the loop below
                        // would not run at all.
                        s32BreakupWhileFlag_g = 0;
                        int[] p_u8_ResultZwei = null;
                        int[] s32FreigabeValueZwei_l = new int[1];
                        // Mirrors the transducer 1 loop, using GetFreigabeValueUC2, the second
                        // bar, FreigabeDistanzLabelWZwei and byte 1 of the result.
                        while (s32BreakupWhileFlag_g == 0)
                        {
                            if (SchutzfeldWandler2ProgressBar.Value - s32IntervallBreiteZwei_l > 0)
                            {
                                SchutzfeldWandler2ProgressBar.IntervalStart = SchutzfeldWandler2ProgressBar.Value - s32IntervallBreiteZwei_l;
                            }
                            else
                            {
                                SchutzfeldWandler2ProgressBar.IntervalStart = 0;
                            }
                            SchutzfeldWandler2ProgressBar.IntervalEnd = SchutzfeldWandler2ProgressBar.Value;

                            p_u8_ResultZwei = myCommunication_g.getResult(temp);
                            if (p_u8_ResultZwei == null)
                            {
                                FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.KeineBytesEmpfangen);
                            }
                            else
                            {
                                try
                                {
                                    s32FreigabeValueZwei_l = myCommunication_g.GetFreigabeValueUC2(temp);
                                    if (s32ResultCounter_l > 2)
                                    {
                                        SchutzfeldWandler2ProgressBar.Enabled = true;
                                        if (s32ResultCounter_l == 3)
                                        {
                                            if (s32ParametersOfCurrentDevice_ag[32] + s32IntervallBreiteZwei_l > SAMPLEMAX_C)
                                            {
                                                SchutzfeldWandler2ProgressBar.Value = SAMPLEMAX_C;
                                            }
                                            else
                                            {
                                                SchutzfeldWandler2ProgressBar.Value = s32ParametersOfCurrentDevice_ag[32] + s32IntervallBreiteZwei_l;
                                            }
                                            s32ResultCounter_l++;
                                        }
                                    }
                                    else
                                    {
                                        s32ResultCounter_l++;
                                    }

                                    if (s32FreigabeValueZwei_l[0] != 0)
                                    {
                                        SchutzfeldWandler2ProgressBar.CircleEnabled = true;
                                    }
                                    else
                                    {
                                        SchutzfeldWandler2ProgressBar.CircleEnabled = false;
                                    }
                                    SchutzfeldWandler2ProgressBar.CirclePosition = s32FreigabeValueZwei_l[0];
                                    SchutzfeldWandler2ProgressBar.Refresh();
                                }
                                catch
                                {
                                    SchutzfeldWandler2ProgressBar.CircleEnabled = false;
                                    SchutzfeldWandler2ProgressBar.CirclePosition = 0;
                                    SchutzfeldWandler2ProgressBar.Refresh();
                                }

                                if (s32FreigabeValueZwei_l != null)
                                {
                                    FreigabeDistanzLabelWZwei.Text = System.Convert.ToString(s32FreigabeValueZwei_l[0]);
                                }

                                // Byte 1 of the same getResult array carries transducer 2's
                                // status, with the same 10 to 250 position range as byte 0.
                                if (p_u8_ResultZwei[1] <= 250 && p_u8_ResultZwei[1] >= 10)
                                {
                                    SchutzfeldWandler2ProgressBar.Value = p_u8_ResultZwei[1];
                                    if (SchutzfeldWandler2ProgressBar.Value - s32IntervallBreiteZwei_l > 0)
                                    {
                                        SchutzfeldWandler2ProgressBar.Value -= s32IntervallBreiteZwei_l;
                                    }
                                    else
                                    {
                                        SchutzfeldWandler2ProgressBar.Value = 0;
                                    }

                                    if (s32FreigabeValueZwei_l != null && s32FreigabeValueZwei_l[0] == 0)
                                    {
                                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.keinObjektImPrufbereich);
                                    }
                                    else
                                    {
                                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.ObjektErkannt);
                                    }
                                    SchutzfeldWandler2ProgressBar.ForeColor = System.Drawing.Color.Yellow;
                                }
                                else
                                {
                                    switch (p_u8_ResultZwei[1])
                                    {
                                        case 0:
                                            FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.keinObjektImPrufbereich);
                                            SchutzfeldWandler2ProgressBar.ForeColor = System.Drawing.Color.Yellow;
                                            break;
                                        case 2:
                                            FreigabeDistanzLabelWZwei.Text = "X";
                                            FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.SchutzfeldNochNichtFrei);
                                            SchutzfeldWandler2ProgressBar.ForeColor = System.Drawing.Color.Red;
                                            break;
                                        case 3:
                                            FreigabeDistanzLabelWZwei.Text = "✓";
                                            FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.SchutzfeldueberpruefungWEinsKomplett);
                                            // Flag 7 ends this loop and leads to the success text.
                                            s32BreakupWhileFlag_g = 7;
                                            SchutzfeldWandler2ProgressBar.ForeColor = System.Drawing.Color.Green;
                                            SchutzfeldWandler2ProgressBar.Value = SchutzfeldWandler2ProgressBar.Maximum;
                                            SchutzfeldWandler2ProgressBar.CircleEnabled = false;
                                            SchutzfeldWandler2ProgressBar.IntervalStart = 0;
                                            SchutzfeldWandler2ProgressBar.IntervalEnd = 0;
                                            SchutzfeldWandler2ProgressBar.Refresh();
                                            break;
                                        case 4:
                                            FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.KabelbruchErkannt);
                                            SchutzfeldWandler2ProgressBar.ForeColor = System.Drawing.Color.Red;
                                            break;
                                    }
                                }
                            } // Ende des else-Zweigs

                            System.Threading.Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                        } // Ende von while s32BreakupWhileFlag_g
                    }
                    else
                    {
                        // Flag 5 marks a failed start of the transducer 2 check and leads to the
                        // error text.
                        s32BreakupWhileFlag_g = 5;
                    }
                }

                // Schutzfeldüberprüfung der Sensoradresse 223 beenden
                if ((temp == 223) && (s32BreakupWhileFlag_g != 7) && (myCommunication_g.ExitSchutzfeldueberpruefung(223) != 0))
                {
                    // Reached only for address 223 when the check did not complete and
                    // ExitSchutzfeldueberpruefung returned nonzero. Because && short-circuits, the
                    // exit call is skipped when the flag is 7. Flag 2 overwrites any earlier
                    // value, including cancel 1. A completed check stays open here and is exited
                    // later by QuittierenButton_Click.
                    s32BreakupWhileFlag_g = 2;
                }

                // Maps the final flag to the status text: 2, 7 and 1 get their own texts, and any
                // other value, such as 4 or 5, gets the error text.
                if (s32BreakupWhileFlag_g == 2)
                {
                    FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.AbbruchDurchBenutzer) + " Exit_SA_NOT_Success";
                }
                else if (s32BreakupWhileFlag_g == 7)
                {
                    FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.SchutzfeldueberpruefungErfolgreichCaption);
                    s32Result_l = 0;
                }
                else if (s32BreakupWhileFlag_g == 1)
                {
                    FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.AbbruchDurchBenutzer);
                }
                else
                {
                    FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.AbbruchAufgrundFehler) + ".";
                }
            }
            return s32Result_l;
        }

        /// <summary>
        /// User cancels the inspection of safety area by clicking the cancel button.
        /// </summary>
        private void SchutzfeldAbbrechen_Button_Click(object sender, EventArgs e)
        {
            // Takes effect when the polling loop next tests the flag, after its Sleep and
            // DoEvents. Value 1 selects the user-cancel text unless a failed exit replaces it with
            // 2.
            s32BreakupWhileFlag_g = 1;
            // Re-enables the start button that DisableAllButtonsWhileFreigabe turned off;
            // EnableAllButtonsWhileFreigabe does not turn it back on.
            SchutzfeldStartGlobal_Button.Enabled = true;
        }

        /// <summary>
        /// Disable all buttons while the user is in the tab freigabe / protokoll.
        /// </summary>
        private void DisableAllButtonsWhileFreigabe()
        {
            // Removes the index-change handler and swaps the tab draw handler. Calls must
            // alternate with EnableAllButtonsWhileFreigabe, because that method adds handlers with
            // +=, so two Enable calls in a row would subscribe them twice.
            tabControl1.SelectedIndexChanged -= new System.EventHandler(tabControl1_SelectedIndexChanged);
            tabControl1.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(tabControl1_DrawItem);
            tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(tabControl1_DrawItemWhileFreigabe);
            tabControl1.Refresh();

            // Menustrip deactivation.
            menuStrip1.Enabled = false;

            // The cancel button is enabled only for the duration of this mode;
            // EnableAllButtonsWhileFreigabe disables it again.
            FreigabeAbbrechen_Button.Enabled = true;

            SchutzfeldStartGlobal_Button.Enabled = false;
        }

        /// <summary>
        /// Enable all buttons again after the tab freigabe / protokoll.
        /// </summary>
        private void EnableAllButtonsWhileFreigabe()
        {
            // Restores the handlers removed above, and Refresh repaints the tab headers with
            // tabControl1_DrawItem.
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(tabControl1_DrawItem);
            tabControl1.DrawItem -= new System.Windows.Forms.DrawItemEventHandler(tabControl1_DrawItemWhileFreigabe);
            tabControl1.Refresh();

            menuStrip1.Enabled = true;

            FreigabeAbbrechen_Button.Enabled = false;
        }

        private void QuittierenButton_Click(object sender, EventArgs e)
        {
            // The protocol tab is selected first. Every path except a successful protocol followed
            // by a successful exit returns to the release tab.
            tabControl1.SelectedIndex = s32TabIndexProtokoll;

            // GarsaZa-Safety with address 223 or 255 (multicast address) ?
            if (s32MUSBusAddrOfCurrentDevice_g == (int)ValneTroDeviceAdress.SensorAdress223AsInt ||
                s32MUSBusAddrOfCurrentDevice_g == (int)ValneTroDeviceAdress.GlobalAdressByteData)
            {
                // Only for address 223 or the global address. ProtokollErzeugen(true) returning 0
                // leads to exiting the check that Schutzfeldueberpruefung left open. A nonzero
                // result, or any other address, falls through to the release tab.
                if (ProtokollErzeugen(true) == 0)
                {
                    if (myCommunication_g.ExitSchutzfeldueberpruefung(s32MUSBusAddrOfCurrentDevice_g) != 0)
                    {
                        // When the exit fails, the flag returns to 0 and the release tab shows the
                        // error text. The save and print buttons keep their state.
                        s32BreakupWhileFlag_g = 0;
                        tabControl1.SelectedIndex = s32TabIndexFreigabe;
                        FreigabeMeldungLabel.Text = getText(s32language_g, textIndex.AbbruchAufgrundFehler) + ".";
                        Error.ShowError(s32language_g, -1, Error.COULD_NOT_EXIT_CHECK_SAFETY_AREA, this, "Error");
                        return;
                    }

                    // Save and print are enabled only after both the protocol and the exit
                    // succeeded.
                    ProtokollSpeichernUnterButton.Enabled = true;
                    ProtokollDruckenButton.Enabled = true;
                    return;
                }
            }

            tabControl1.SelectedIndex = s32TabIndexFreigabe;
        }

        private void FreigabeTeachInCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Reverts any click by forcing the box back to s32ChangeCheckboxTeach_g. The
            // assignment raises CheckedChanged once more, but that second call assigns the same
            // value and raises no further event.
            FreigabeTeachInCheckBox.Checked = s32ChangeCheckboxTeach_g;
        }

        private void FreigabeF0CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same lock as the Teach-in box, with the state held in s32ChangeCheckboxF0_g.
            FreigabeF0CheckBox.Checked = s32ChangeCheckboxF0_g;
        }

        private void FreigabeSchutzfeldueberpruefungCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same lock as the Teach-in box, with the state held in s32ChangeCheckboxSchutzfeld_g.
            FreigabeSchutzfeldueberpruefungCheckBox.Checked = s32ChangeCheckboxSchutzfeld_g;
        }

        private void ResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, using texts from textArray selected by the language setting.
            GarririxDecision Maydecision = new GarririxDecision(textArray[Properties.Settings.Default.language, 137], textArray[Properties.Settings.Default.language, 4], textArray[Properties.Settings.Default.language, 140], textArray[Properties.Settings.Default.language, 141]);

            Maydecision.ShowDialog();
            if (Maydecision.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // DoEvents lets the closed dialog's area repaint before the blocking reset call.
                System.Windows.Forms.Application.DoEvents();

                // A nonzero ResetDevice result shows a message box; 0 shows the success message.
                if (myCommunication_g.ResetDevice(s32MUSBusAddrOfCurrentDevice_g) != 0)
                {
                    GarririxMessageBox Maymes = new GarririxMessageBox(textArray[Properties.Settings.Default.language, 5], textArray[Properties.Settings.Default.language, 4]);
                    Maymes.ShowDialog();
                }
                else
                {
                    Success.ShowSuccess(s32language_g, 6, getText(s32language_g, textIndex.GarririxValneTro));
                }
            }
        }

        private void beendenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        private void StandardParameterLesenButton_Click(object sender, EventArgs e)
        {
            // Without a communication object, the same read error is shown as for a failed read.
            if (myCommunication_g != null)
            {
                int[] s32Parameters_l;

                s32Parameters_l = myCommunication_g.getParameters(s32MUSBusAddrOfCurrentDevice_g);
                // A null read leaves the held array and the display untouched.
                if (s32Parameters_l == null)
                {
                    Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_PARAMETERS_C, this, "Error");
                    return;
                }
                else
                {
                    // The returned array replaces the held one, so later writes and
                    // Schutzfeldueberpruefung read their indices from it.
                    s32ParametersOfCurrentDevice_ag = s32Parameters_l;
                }
                // graphically show the parameter
                parameterToGraphics(s32ParametersOfCurrentDevice_ag);
                // Clearing both change flags means the next write shows neither warning until they
                // are set again.
                bTempHandlingChanged = false;
                bMutualInterferenceSuppressionChanged = false;
                StandardParameterLesenButton.Text = "✓";
                ExpertenParameterLesenButton.Text = "✓";
                StandardParameterLesenButton.ForeColor = System.Drawing.Color.Green;
                ExpertenParameterLesenButton.ForeColor = System.Drawing.Color.Green;
                // The timer's next tick restores texts and colours and stops the timer, so the
                // check mark is shown for one interval.
                resetParameterButtonsTimer.Start();
            }
            else
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_PARAMETERS_C, this, "Error");
            }
        }

        /// <summary>
        /// If a second transducer is connected then this function will log out the second transducer.
        /// </summary>
        private void wandler2Abmelden()
        {
            // The menu item now offers the opposite action, logging transducer 2 back in.
            wandler2AbmeldenToolStripMenuItem.Text = getText(s32language_g, textIndex.Wandler2anmelden);

            // The diagnose group is disabled here unconditionally, while wandler2Anmelden enables
            // it only at a nonzero security level.
            StandardWZweiGroupBox.Enabled = false;
            ExpertenmodusWZweiGroupBox.Enabled = false;
            DiagnoseWZweiGroupBox.Enabled = false;
            // Einzelne Schalter
            GrossesBild.Image = ValneTro.Properties.Resources.PF_ValneTro_1_Wandler;
            Wandler2BetriebsartPictureBox.Visible = false;
            FreigabeWandler2Label.Visible = false;
            SchutzfeldWandler2ProgressBar.Visible = false;
            FreigabeDistanzanzeigeWZweiGroupBox.Visible = false;
            chart2.Visible = false;
            DiagnoseWZweiDistanzanzeigeFeld.Visible = false;
        }

        /// <summary>
        /// If a second transducer is connected then this function will log in the second transducer.
        /// </summary>
        private void wandler2Anmelden()
        {
            wandler2AbmeldenToolStripMenuItem.Text = getText(s32language_g, textIndex.Wandler2abmelden);
            // With no communication object, or a security level of 0, the diagnose group keeps its
            // current state.
            if (myCommunication_g != null && myCommunication_g.getSecurityLevel() != 0)
                DiagnoseWZweiGroupBox.Enabled = true;

            StandardWZweiGroupBox.Enabled = true;
            ExpertenmodusWZweiGroupBox.Enabled = true;
            // Einzelne Schalter
            GrossesBild.Image = ValneTro.Properties.Resources.PF_ValneTro_2_Wandler;
            Wandler2BetriebsartPictureBox.Visible = true;
            FreigabeWandler2Label.Visible = true;
            SchutzfeldWandler2ProgressBar.Visible = true;
            FreigabeDistanzanzeigeWZweiGroupBox.Visible = true;
            chart2.Visible = true;
            DiagnoseWZweiDistanzanzeigeFeld.Visible = true;

            // Series 0 and 1 of chart2 are emptied so no points from earlier sessions remain after
            // logging in.
            chart2.Series[0].Points.Clear();
            chart2.Series[1].Points.Clear();
            DiagnoseWZweiDistanzanzeigeFeld.Text = "[cm]";
        }

        /// <summary>
        /// Event handler for resetParameterButtonsTimer_Tick.
        /// </summary>
        private void resetParameterButtonsTimer_Tick(object sender, EventArgs e)
        {
            // Disable the color from green
            StandardParameterSchreibenButton.ForeColor = System.Drawing.SystemColors.ControlText;
            ExpertenParameterSchreibenButton.ForeColor = System.Drawing.SystemColors.ControlText;
            StandardParameterLesenButton.ForeColor = System.Drawing.SystemColors.ControlText;
            ExpertenParameterLesenButton.ForeColor = System.Drawing.SystemColors.ControlText;

            // Disable the text check mark
            StandardParameterSchreibenButton.Text = getText(s32language_g, textIndex.WandlerdatenSchreiben);
            ExpertenParameterSchreibenButton.Text = getText(s32language_g, textIndex.WandlerdatenSchreiben);
            StandardParameterLesenButton.Text = getText(s32language_g, textIndex.WandlerdatenLesen);
            ExpertenParameterLesenButton.Text = getText(s32language_g, textIndex.WandlerdatenLesen);

            // Disable timer
            resetParameterButtonsTimer.Stop();
        }
        private void StandardParameterSpeichernButton_Click(object sender, EventArgs e)
        {
            // Check marks appear only when WriteParametersToDevice returns true, that is after
            // write, read-back and status display all succeeded.
            if (WriteParametersToDevice())
            {
                StandardParameterSchreibenButton.Text = "✓";
                ExpertenParameterSchreibenButton.Text = "✓";
                StandardParameterSchreibenButton.ForeColor = System.Drawing.Color.Green;
                ExpertenParameterSchreibenButton.ForeColor = System.Drawing.Color.Green;
                resetParameterButtonsTimer.Start();
            }
        }

        /// <summary>
        /// Write the parameters to device
        /// </summary>
        private bool WriteParametersToDevice()
        {
            // Goes false on any failure; a failed read-back returns false directly.
            bool return_value = true;
            if (myCommunication_g != null)
            {
                // The warnings only inform: the modal dialog is shown and the write continues
                // however it is closed.
                if (bTempHandlingChanged == true)
                {
                    new InfoFormVariableSize(getText(-1, textIndex.WarningTempChanged), getText(s32language_g, textIndex.GarririxValneTro), "OK", System.Drawing.SystemIcons.Warning)
                    {
                        StartPosition = FormStartPosition.CenterParent
                    }.ShowDialog(this);
                }

                if (bMutualInterferenceSuppressionChanged == true)
                {
                    new InfoFormVariableSize(getText(-1, textIndex.WarningMutInterferenceSuppressionChanged), getText(s32language_g, textIndex.GarririxValneTro), "OK", System.Drawing.SystemIcons.Warning)
                    {
                        StartPosition = FormStartPosition.CenterParent
                    }.ShowDialog(this);
                }

                // The held array is passed by ref and may be changed or replaced before any check.
                // A later rejection therefore does not restore its earlier contents.
                int s32Error = GetParametersFromUIAndSetFingerprintAndTimestamp(ref s32ParametersOfCurrentDevice_ag);

                // An error of -1 selects the implausible-parameters code, and any other nonzero
                // code is passed on as is. checkParametersForPlausibility below uses the same
                // mapping.
                if (s32Error == 0)
                {
                    s32Error = checkParametersForPlausibility(s32ParametersOfCurrentDevice_ag, s32MUSBusAddrOfCurrentDevice_g, s32_kindOfValneTro_g);
                    if (s32Error == 0)
                    {
                        // A nonzero setParameters result shows the write error, returns false, and
                        // reads nothing back.
                        if (myCommunication_g.setParameters(s32ParametersOfCurrentDevice_ag, s32MUSBusAddrOfCurrentDevice_g) != 0)
                        {
                            Error.ShowError(s32language_g, -1, Error.COULD_NOT_WRITE_PARAMS_C, this, "Error");
                            return_value = false;
                        }
                        else
                        {
                            // After a successful write the parameters are read back, so the
                            // display reflects what the device holds. A null read-back keeps the
                            // held parameters and shows the read error.
                            int[] s32ReadBack_l = myCommunication_g.getParameters(s32MUSBusAddrOfCurrentDevice_g);
                            if (s32ReadBack_l == null)
                            {
                                Error.ShowError(s32language_g, -1, Error.COULD_NOT_READ_PARAMETERS_C, this, "Error");
                                return false;
                            }
                            s32ParametersOfCurrentDevice_ag = s32ReadBack_l;

                            parameterToGraphics(s32ParametersOfCurrentDevice_ag);
                            // The change flags are cleared only after a write whose read-back
                            // succeeded.
                            bTempHandlingChanged = false;
                            bMutualInterferenceSuppressionChanged = false;

                            // Warning  ?
                            mainForm.ErrorDisplayResult s32ErrorDisplayresult = DisplayStatusAndErrorCodesForCustomer(false, (int)ValneTroDeviceAdress.SensorAdress223AsInt);

                            // The status is queried at address 223 regardless of
                            // s32MUSBusAddrOfCurrentDevice_g. NoErrors keeps the return value
                            // true; any other result makes it false.
                            if (s32ErrorDisplayresult == mainForm.ErrorDisplayResult.NoErrors)
                            {
                                // Pebble updaten
                                if (ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked == true)
                                {
                                    // Calls the NTC label's click handler directly, with dummy
                                    // arguments, to run its logic again.
                                    ExpertenWEinsWZweiNTC_Label_Click(new object(), new EventArgs());
                                }
                            }
                            else
                            {
                                return_value = false;

                                if (s32ErrorDisplayresult == mainForm.ErrorDisplayResult.ResetToDeliveryCondition)
                                {
                                    // ResetToDeliveryCondition additionally logs out through
                                    // Abmelden.
                                    Abmelden();
                                }
                            }
                        }
                    }
                    else if (s32Error == -1)
                    {
                        Error.ShowError(s32language_g, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_C, this, "Error");
                        return_value = false;
                    }
                    else
                    {
                        Error.ShowError(s32language_g, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, s32Error, this, "Error");
                        return_value = false;
                    }
                }
                else if (s32Error == -1)
                {
                    Error.ShowError(s32language_g, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_C, this, "Error");
                    return_value = false;
                }
                else
                {
                    Error.ShowError(s32language_g, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, s32Error, this, "Error");
                    return_value = false;
                }
            }
            else
            {
                // Without a communication object nothing is written and the write error is shown.
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_WRITE_PARAMS_C, this, "Error");
                return_value = false;
            }

            return return_value;
        }
        private void Wandler1standardbereichToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setTransducer1ToStandardArea();
        }

        private void Wandler1nurHauptachseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setTransducer1ToOnlyMainAxis();
        }

        private void Wandler2standardbereichToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setTransducer2ToStandardArea();
        }

        private void Wandler2nurHauptachseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setTransducer2ToOnlyMainAxis();
        }

        /// <summary>
        /// Set the standard area operating mode of the second transducer. 
        /// </summary>
        private void setTransducer2ToStandardArea()
        {
            StandardWZweiBetriebsartBereichNormalButton.Checked = true;
            updateImageOfFieldW2();

            StandardWZweiSP1Textfeld.Text = getText(s32language_g, textIndex.Schutzfeld);

            // Language 1 together with bDisplayInchAndFahrenheit_g selects the inch range texts;
            // every other case uses the plain variants. The other three mode setters follow the
            // same pattern, differing in transducer and in the 200 versus 250 texts.
            if ((s32language_g == 1) && (bDisplayInchAndFahrenheit_g == true))
            {
                StandardWZweiSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld200MitZoll);
                StandardWZweiImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner200MitZoll);
            }
            else
            {
                StandardWZweiSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld200);
                StandardWZweiImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner200);
            }
        }

        /// <summary>
        /// Set the main axis only operating mode of the second transducer. 
        /// </summary>
        private void setTransducer2ToOnlyMainAxis()
        {
            StandardWZweiBetriebsartBereichNurHauptachseButton.Checked = true;
            updateImageOfFieldW2();

            StandardWZweiSP1Textfeld.Text = getText(s32language_g, textIndex.Schutzfeld);

            if ((s32language_g == 1) && (bDisplayInchAndFahrenheit_g == true))
            {
                StandardWZweiSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld250MitZoll);
                StandardWZweiImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner250MitZoll);
            }
            else
            {
                StandardWZweiSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld250);
                StandardWZweiImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner250);
            }
        }

        /// <summary>
        /// Set the standard area operating mode of the first transducer. 
        /// </summary>
        private void setTransducer1ToStandardArea()
        {
            StandardWEinsBetriebsartBereichNormalButton.Checked = true;
            updateImageOfFieldW1();

            StandardWEinsSP1Textfeld.Text = getText(s32language_g, textIndex.Schutzfeld);

            if ((s32language_g == 1) && (bDisplayInchAndFahrenheit_g == true))
            {
                StandardWEinsSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld200MitZoll);
                StandardWEinsImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner200MitZoll);
            }
            else
            {
                StandardWEinsSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld200);
                StandardWEinsImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner200);
            }
        }

        /// <summary>
        /// Set the main axis only operating mode of the first transducer. 
        /// </summary>
        private void setTransducer1ToOnlyMainAxis()
        {
            StandardWEinsBetriebsartBereichNurHauptachseButton.Checked = true;
            updateImageOfFieldW1();

            StandardWEinsSP1Textfeld.Text = getText(s32language_g, textIndex.Schutzfeld);

            if ((s32language_g == 1) && (bDisplayInchAndFahrenheit_g == true))
            {
                StandardWEinsSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld250MitZoll);
                StandardWEinsImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner250MitZoll);
            }
            else
            {
                StandardWEinsSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld250);
                StandardWEinsImageLabelSchutzfeld2.Text = getText(s32language_g, textIndex.Kleiner250);
            }
        }

        private void serialDistanceOutSDOAktivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only for the global address; for any other address nothing changes.
            if (s32MUSBusAddrOfCurrentDevice_g == (int)ValneTroDeviceAdress.GlobalAdressByteData)
            {
                showMultisensorik = false;
                StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked = true;
                // If tab index 5 is selected, the selection moves to index 1 before the repaint.
                if (tabControl1.SelectedIndex == 5)
                {
                    tabControl1.SelectedIndex = 1;
                }

                tabControl1.Refresh();
            }
        }

        /// <summary>
        /// Switches the serial distance out off. For GarsaZa-safety kind 2 the
        /// multisensorik is shown again.
        /// </summary>
        private void serialDistanceOutSDOInaktivToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the activate handler, this runs for any address. Only kind 2 sets
            // showMultisensorik again; other kinds keep its current value.
            if (s32_kindOfValneTro_g == 2)
            {
                showMultisensorik = true;
            }

            StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Checked = false;

            tabControl1.Refresh();
        }

        /// <summary>
        /// Toggles the expert mode.
        /// </summary>
        private void expertenmodusAktivierenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The menu text holds the state: matching the activate text means expert mode is off.
            // Both the comparison and the assignments use getText with -1, so they use the same
            // language argument.
            if (expertenmodusAktivierenToolStripMenuItem.Text == getText(-1, textIndex.ExpertenmodusAkt))
            {
                expertenmodusAktivierenToolStripMenuItem.Text = getText(-1, textIndex.ExpertenmodusDeakt);
                showExpertMode = true;
                tabControl1.SelectedIndex = s32TabIndexExpert;
                this.Refresh();
            }
            else
            {
                expertenmodusAktivierenToolStripMenuItem.Text = getText(-1, textIndex.ExpertenmodusAkt);
                showExpertMode = false;
                // Leaving expert mode while on the expert tab moves the selection to the standard
                // tab.
                if (tabControl1.SelectedIndex == s32TabIndexExpert)
                    tabControl1.SelectedIndex = s32TabIndexStandard;
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes the standard parameters to the connected device after confirmation.
        /// </summary>
        private void angeschlossenesGeraetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only OK writes, and the standard parameters go to address 223, not to
            // s32MUSBusAddrOfCurrentDevice_g.
            GarririxDecision Maydecision = new GarririxDecision(textArray[Properties.Settings.Default.language, 136], textArray[Properties.Settings.Default.language, 4], textArray[Properties.Settings.Default.language, 140], textArray[Properties.Settings.Default.language, 141]);

            Maydecision.ShowDialog();
            if (Maydecision.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                writeStandardParameters((int)ValneTroDeviceAdress.SensorAdress223AsInt);
            }
        }
    }
}

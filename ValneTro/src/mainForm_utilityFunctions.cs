/*
 * Provides the main form's language and unit helpers. It looks up display texts and messages in
 * arrays whose rows are languages, and adds inch and Fahrenheit hints to values only when English
 * is active and the inch/Fahrenheit flag is set. It maps raw device error codes to customer
 * message categories. writeLabelsInCurrentLanguage reads the saved language, or derives it from
 * the system culture, saves it on a new thread, calls updateLanguage and then writes each
 * control's text. updateLanguage finds the old texts of the status strip and chart series by
 * searching in languageBeforeChange, which setLanguage records before it switches s32language_g,
 * then replaces them with current-language texts. It ends by refreshing unit labels and widening
 * the window when needed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.Reflection.Emit;
using System.Management;
using ValneTro.Properties;

namespace ValneTro
{
    partial class mainForm  
    {
        /* Liefert die Einheitenzusatzinformation in Zoll im Format "(width Zoll)" für die Übergabe im Parameter "centimeterString" */
        public string ConvertCentimeterToInch(string centimeterString)
        {
            // Empty result used both for empty input and whenever no inch hint should be shown, so
            // callers can always append the return value to a label.
            string highlightWidthString = "";
            if (string.IsNullOrEmpty(centimeterString))
            {
                return highlightWidthString;
            }
            // Only English combined with the inch/Fahrenheit flag produces a hint; German or any
            // other language returns the empty string.
            if ((s32language_g == (int)languageIndices.englisch) && bDisplayInchAndFahrenheit_g)
            {
                // The input is parsed as a 16-bit integer, so it must be whole centimeters within
                // Int16 range; anything else throws to the caller because there is no catch here.
                // Example: "100" gives 100 / 2.54 = 39.3700..., rounded to two places 39.37.
                double width = Math.Round((double)Convert.ToInt16(centimeterString) / 2.54, 2);
                // Result for "100" is (39.37") with a double-quote as inch sign; ToString follows
                // the current thread culture, which updateLanguage may have set, so the decimal
                // separator can differ.
                highlightWidthString = "(" + width.ToString() + "\")";
            }
            return highlightWidthString;
        }


        /* Liefert die Einheitenzusatzinformation in Fahrenheit im Format "(celsius °F)" für die Übergabe im Parameter "celsiusString" */
        public string ConvertCelsiusToFahrenheit(string celsiusString)
        {
            // Same contract as the inch helper: empty input or an inactive option yields an empty
            // string.
            string highlightCelsiusString = "";
            if (string.IsNullOrEmpty(celsiusString))
            {
                return highlightCelsiusString;
            }
            if ((s32language_g == (int)languageIndices.englisch) && bDisplayInchAndFahrenheit_g)
            {
                // A fresh NumberFormatInfo with an explicit "-" sign makes negative Celsius
                // strings such as "-10" parse the same way regardless of the current UI culture.
                NumberFormatInfo nfi1 = new NumberFormatInfo();
                nfi1.NegativeSign = "-";
                // A parse failure or overflow is swallowed, so the result stays the empty string
                // and the label simply shows no Fahrenheit hint.
                try
                {
                    // The multiplication by 9 runs in integer arithmetic, then the division by 5
                    // as double, then +32, rounded to one place. Example: "-10" gives -90 / 5.0 +
                    // 32 = 14; "18" gives 162 / 5.0 + 32 = 64.4, shown as (64.4 °F).
                    double temperature = Math.Round((Convert.ToInt16(celsiusString, nfi1) * 9) / (double)5 + 32, 1);
                    highlightCelsiusString = "(" + temperature.ToString() + " °F)";
                }
                catch
                {

                }
            }
            return highlightCelsiusString;
        }


        //Use this function to ensure that the systemLanguage and the Setting "language" will harmonize
        public void setSystemLanguageAndUnits()
        {
            // Two-letter ISO code of the UI culture, for example "de" for German cultures or "en"
            // for English ones; region parts are ignored here.
            String languageName = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // Every row of textArray is compared with its language2letters entry; if several rows
            // match, the last one wins, and if none matches s32language_g keeps its previous
            // value.
            for (int i = 0; i < getNumberOfLanguagesOfTextArray(); i++)
            {
                if (languageName == getText(i, mainForm.textIndex.language2letters))
                {
                    s32language_g = i;
                }
            }
            // Only the exact culture name "en-US" switches inch/Fahrenheit on; other English
            // cultures such as "en-GB" do not, and the flag is never reset to false here.
            if (CultureInfo.CurrentUICulture.Name == "en-US")
            {
                bDisplayInchAndFahrenheit_g = true;
            }
        }

        /***************************************************
         * Funktionsname: public string getText(int actlanguage, mainForm.textIndex index)
         * Funktionsparameter: actlanguage: Sprache, -1 für die aktuelle Sprache "s32language_g"
         *                   : index:textIndex
         *                   : Index des anzuzeigenden Textes gemäß der enum-Struktur textIndex
         * Rückgabewert: string
         * Beschreibung: Liefert den Text in der Sprache "actlanguage" (bei -1 in "s32language_g")
         *               gemäß dem Übergabeparameter "index". Mit Hilfe der Funktion "getText()"
         *               können die Texte in der jeweiligen behandelten Sprache abgerufen werden.
         ***************************************************/
        public string getText(int actlanguage , textIndex index)
        {
            // Default result, also returned for the index value -1.
            string text = "";
            // An index of -1 returns an empty string without touching the array; updateLanguage
            // relies on this when a search result of -1 is cast to textIndex.
            if ((int)index == -1)
            {
                text = "";
            }
            else
            if (actlanguage == -1) 
            {
                // Language -1 means the current language s32language_g; any other negative or too
                // large value, or an index beyond the columns, throws IndexOutOfRangeException
                // from the array access.
                text = textArray[s32language_g, (int)index];
            }
            else
            {
                text = textArray[actlanguage, (int)index];
            }
            return text;
        }


        /// <summary>
        /// Static lookup in sErrorMessages, rows being languages and columns message indices;
        /// actlanguage is used directly as the row, with no -1 substitution as in getText.
        /// </summary>
        public static string getErrorMessage(int actlanguage, int index)
        {
            string text = "";

            // Indices at or beyond the column count return a marker text instead of throwing; -1
            // also passes this check and is handled below.
            if (index < sErrorMessages.GetLength(1))
            {
                if (index == -1)
                {
                    text = "";
                }
                else
                {
                    text = sErrorMessages[actlanguage, index];
                }
            }
            else
            {
                text = "getErrorMessage(); Index out of Range!";
            }
            return text;
        }

        /// <summary>
        /// Folds a raw device error code (0 to 255) into one of eight customer message columns (0
        /// to 7) of ErrorMessageArrayCustomer, so many codes share one customer-facing text.
        /// </summary>
        public string getDeviceErrorForCustomer(int actlanguage, int index)
        {
            string text = "";
            int index_local = 0;
            // Codes above 0xFF (255) are rejected with a marker text rather than mapped.
            if (index <= 0xFF)
            {
                if (index == -1)
                {
                    text = "";
                }
                else
                {
                    // Mapping: 0 to 0; 1-11, 15, 18-20, 28, 30-34, 36-37 and 49-87 to 1; 16-17,
                    // 21-24 and 35 to 2; 88-89 to 3; 102 to 4; 27 to 5; 29 to 6; everything else,
                    // including negatives other than -1, to 7. The literals 027 and 029 are
                    // decimal in C#, not octal. Example: 50 gives 1, 25 gives 7, 90 gives 7.
                    if (index == 0)
                        index_local = 0;
                    else
                        if (((index >= 1) && (index <= 11)) || (index == 15) || ((index >= 18) && (index <= 20)) || ((index >= 30) && (index <= 34)) || ((index >= 36) && (index <= 37)) || ((index >= 49) && (index <= 87)) || (index == 28))
                            index_local = 1;
                        else
                            if (((index >= 16) && (index <= 17)) || ((index >= 21) && (index <= 24)) || (index == 35))
                                index_local = 2;
                            else
                                if ((index >= 88) && (index <= 89))
                                    index_local = 3;
                                else
                                    if (index == 102)
                                        index_local = 4;
                                    else
                                        if (index == 027)
                                            index_local = 5;
                                        else
                                            if (index == 029)
                                                index_local = 6;
                                            else
                                                index_local = 7;

                    // Language -1 selects the current language; otherwise the given row is read
                    // directly.
                    if (actlanguage == -1)
                        text = ErrorMessageArrayCustomer[s32language_g, index_local];
                    else
                        text = ErrorMessageArrayCustomer[actlanguage, index_local];
                }
            }
            else
            {
                text = "getDeviceErrorForCustomer(); Index out of Range!";
            }
            return text;
        }

        /// <summary>
        /// Same shape as getErrorMessage but reading sSuccessMessages: upper bound checked against
        /// the column count, -1 gives an empty string.
        /// </summary>
        public static string getSuccessMessage(int actlanguage, int index)
        {
            string text = "";

            if (index < sSuccessMessages.GetLength(1))
            {
                if (index == -1)
                {
                    text = "";
                }
                else
                {
                    text = sSuccessMessages[actlanguage, index];
                }
            }
            else
            {
                text = "getSuccessMessage(); Index out of Range!";
            }
            return text;
        }

        /***********************************************************
         * Funktionsname: writeLabelsInCurrentLanguage()
         * Beschreibung: Beschriftet alle Labels, Buttons, etc.
         *  mit den richtigen Texten in der aktuell verwendeten Sprache
         ***********************************************************/
        private void writeLabelsInCurrentLanguage()
        {
            // The try covers reading the settings, the automatic language choice and
            // updateLanguage; any exception there falls back to English, while the label
            // assignments below still run.
            try
            {
                // A stored language of -1 means no language has been chosen yet, which triggers
                // detection from the system culture below.
                s32language_g = Settings.Default.language;
                bDisplayInchAndFahrenheit_g = Settings.Default.displayInchAndFahrenheit;
                if (s32language_g == -1)
                {
                    setSystemLanguageAndUnits();
                    // Automatic detection only accepts German or English; any other detected row
                    // is replaced by English even if textArray holds more languages.
                    if ((s32language_g != (int)languageIndices.german) && (s32language_g != (int)languageIndices.englisch))
                    {
                        s32language_g = (int)languageIndices.englisch;
                    }
                    // The detected language and unit flag are written back so later starts skip
                    // detection.
                    Settings.Default.language = s32language_g;
                    Settings.Default.displayInchAndFahrenheit = bDisplayInchAndFahrenheit_g;
                    // saveProperties runs on a new thread so the form does not wait for it.
                    new Thread(saveProperties).Start();
                }
                // Runs the generic renaming, unit labels and window sizing before the explicit
                // per-control texts below are written.
                updateLanguage();
            }
            catch
            {
                // Fallback when settings or updateLanguage fail; the assignments below then use
                // English texts.
                s32language_g = (int)languageIndices.englisch;

            }
            // Each control gets its text from textArray for the current language; passing
            // s32language_g explicitly gives the same row as passing -1.
            dateiToolStripMenuItem.Text = getText(s32language_g, textIndex.Datei);
            BenutzerdatenOeffnenToolStripMenuItem.Text = getText(s32language_g, textIndex.BenutzerdatenOeffnen);
            benutzerdatenSpeichernUnterToolStripMenuItem.Text = getText(s32language_g, textIndex.BenutzerdatenSpeichern);
            beendenToolStripMenuItem.Text = getText(s32language_g, textIndex.Beenden);
            extrasToolStripMenuItem.Text = getText(s32language_g, textIndex.Extras);
            expertenmodusAktivierenToolStripMenuItem.Text = getText(s32language_g, textIndex.ExpertenmodusAkt);
            wandler2AbmeldenToolStripMenuItem.Text = getText(s32language_g, textIndex.Wandler2anmelden);
            spracheAendernToolStripMenuItem.Text = getText(s32language_g, textIndex.SpracheAendern);
            passwortAendernToolStripMenuItem.Text = getText(s32language_g, textIndex.PasswortAendern);
            passwort1AendernToolStripMenuItem.Text = getText(s32language_g, textIndex.Passwort1Aendern);
            passwort2AendernToolStripMenuItem.Text = getText(s32language_g, textIndex.Passwort2Aendern);
            StdParameterMenueItem.Text = getText(s32language_g, textIndex.ParameterAufStd);
            hilfeToolStripMenuItem.Text = getText(s32language_g, textIndex.Hilfe);
            infoToolStripMenuItem.Text = getText(s32language_g, textIndex.Info);
            wwwmayserToolStripMenuItem.Text = getText(s32language_g, textIndex.wwwAdresse);
            Ebene1RadioButton.Text = getText(s32language_g, textIndex.Ebene1);
            Ebene2RadioButton.Text = getText(s32language_g, textIndex.Ebene2);
            // Both password boxes start with the same prompt text.
            PasswordEbene1TextBox.Text = getText(s32language_g, textIndex.PasswortTextBox);
            PasswordEbene2TextBox.Text = getText(s32language_g, textIndex.PasswortTextBox);
            nurAnzeigeLabel.Text = getText(s32language_g, textIndex.NurAnzeige);
            AnzeigeUndParametrierungLabel.Text = getText(s32language_g, textIndex.AnzeigeUndParametrierung);
            AnmeldenButton.Text = getText(s32language_g, textIndex.Anmelden);
            AbmeldenButton.Text = getText(s32language_g, textIndex.Abmelden);
            WeiterButton.Text = getText(s32language_g, textIndex.weiter);
            firmwareVersionStatusLabel.Text = getText(s32language_g, textIndex.FirmwareVersion);
            SerialnumberStatusStrip.Text = getText(s32language_g, textIndex.Seriennummer);
            MusBusAddrStatusLabel.Text = getText(s32language_g, textIndex.MultisensorikAdresse);
            // Group box captions for transducer 1, both transducers and transducer 2 reuse the
            // same three text indices on several tabs.
            StandardWEinsGroupBox.Text = getText(s32language_g, textIndex.Wandler1);
            StandardWEinsWZwei.Text = getText(s32language_g, textIndex.Wandler1und2);
            StandardWZweiGroupBox.Text = getText(s32language_g, textIndex.Wandler2);
            StandardWEinsImageLabelSchutzfeld.Text = getText(s32language_g, textIndex.Schutzfeld);
            StandardWEinsImageLabelWarnfeld.Text = getText(s32language_g, textIndex.Warnfeld);
            StandardWZweiImageLabelWarnfeld.Text = getText(s32language_g, textIndex.Warnfeld);
            StandardWEinsBetriebsartFrame.Text = getText(s32language_g, textIndex.Betriebsart);
            StandardWZweiBetriebsartFrame.Text = getText(s32language_g, textIndex.Betriebsart);
            StandardWEinsBetriebsartBereichNormalButton.Text = getText(s32language_g, textIndex.normal);
            StandardWZweiBetriebsartBereichNormalButton.Text = getText(s32language_g, textIndex.normal);
            StandardWEinsBetriebsartNormalLabel.Text = getText(s32language_g, textIndex.normal);
            StandardWZweiBetriebsartNormalLabel.Text = getText(s32language_g, textIndex.normal);
            StandardWEinsBetriebsartNurHauptachseLabel.Text = getText(s32language_g, textIndex.nurHauptachse);
            StandardWZweiBetriebsartNurHauptachseLabel.Text = getText(s32language_g, textIndex.nurHauptachse);
            StandardWEinsBereichsaufteilung.Text = getText(s32language_g, textIndex.Bereichsaufteilung);
            StandardWZweiBereichsaufteilung.Text = getText(s32language_g, textIndex.Bereichsaufteilung);
            StandardWEinsSP1Textfeld.Text = getText(s32language_g, textIndex.Schutzfeld);
            // Range labels receive the plain metric texts here.
            StandardWEinsSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld200);
            StandardWZweiSP1Textfeld.Text = getText(s32language_g, textIndex.Schutzfeld);
            StandardWZweiSP1RangeLabel.Text = getText(s32language_g, textIndex.Schutzfeld200);
            StandardWEinsSP2Textfeld.Text = getText(s32language_g, textIndex.Warnfeld);
            StandardWEinsSP2RangeLabel.Text = getText(s32language_g, textIndex.Warnfeld250);
            StandardWZweiSP2Textfeld.Text = getText(s32language_g, textIndex.Warnfeld);
            StandardWZweiSP2RangeLabel.Text = getText(s32language_g, textIndex.Warnfeld250);
            StandardWEinsWZweiMeldeausgaenge.Text = getText(s32language_g, textIndex.Meldeausgaenge);
            // The radio buttons and their companion labels receive the same text, so each pair
            // stays consistent.
            StandardWEinsWZweiMeldeausgHighAktivRadioButton.Text = getText(s32language_g, textIndex.Schliesser);
            StandardWEinsWZweiMeldeausSchliesser.Text = getText(s32language_g, textIndex.Schliesser);
            StandardWEinsWZweiMeldeausgLowAktivRadioButton.Text = getText(s32language_g, textIndex.Oeffner);
            StandardWEinsWZweiMeldeausOeffner.Text = getText(s32language_g, textIndex.Oeffner);
            StandardWEinsWZweiPowerOn.Text = getText(s32language_g, textIndex.PowerOnAnlauf);
            StandardWEinsWZweiPowerOnMitS.Text = getText(s32language_g, textIndex.PowerOnMitS);
            StandardPowerOnSchuztfeldVerletzen.Text = getText(s32language_g, textIndex.PowerOnMitS);
            StandardWEinsWZweiPowerOnOhneS.Text = getText(s32language_g, textIndex.PowerOnOhneS);
            StandardPowerOnSofort.Text = getText(s32language_g, textIndex.PowerOnOhneS);
            StandardWEinsWZweiOSSDVerdrahtungGroupBox.Text = getText(s32language_g, textIndex.OSSDVerhalten);
            StandardOSSDVerdrahtungAlleEinzelnRadioButton.Text = getText(s32language_g, textIndex.GeraeteSchaltenUnabh);
            StandardOSSDVerdrahtungNurMasterRadioButton.Text = getText(s32language_g, textIndex.MasterSchaltetZus);
            StandardWEinsWZweiAutomWiederanlaufGroupBox.Text = getText(s32language_g, textIndex.AutomWiederanlaufsperre);
            StandardWEinsWZweiAutomWideranMesszyklenLabel.Text = getText(s32language_g, textIndex.Messzyklen);
            StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Text = getText(s32language_g, textIndex.DatenausgabeSDO);
            StandardParameterLesenButton.Text = getText(s32language_g, textIndex.WandlerdatenLesen);
            StandardParameterSchreibenButton.Text = getText(s32language_g, textIndex.WandlerdatenSchreiben);
            // Tab pages are addressed by tabControlIndices, so the order of TabPages must match
            // that enum for each caption to land on the right page.
            tabControl1.TabPages[(int)tabControlIndices.An_Abmelden].Text = getText(s32language_g, textIndex.An_Abmelden);
            tabControl1.TabPages[(int)tabControlIndices.Standard].Text = getText(s32language_g, textIndex.Standard);
            tabControl1.TabPages[(int)tabControlIndices.Expertenmodus].Text = getText(s32language_g, textIndex.Expertenmodus);
            tabControl1.TabPages[(int)tabControlIndices.Diagnose].Text = getText(s32language_g, textIndex.Diagnose);
            tabControl1.TabPages[(int)tabControlIndices.Multisensorik].Text = getText(s32language_g, textIndex.Multisensorik);
            tabControl1.TabPages[(int)tabControlIndices.Freigabe].Text = getText(s32language_g, textIndex.Freigabe);
            tabControl1.TabPages[(int)tabControlIndices.Protokoll].Text = getText(s32language_g, textIndex.Protokoll);
            ExpertenmodusWEinsGroupBox.Text = getText(s32language_g, textIndex.Wandler1);
            ExpertenmodusWZweiGroupBox.Text = getText(s32language_g, textIndex.Wandler2);
            ExpertenmodusWEinsWZweiGroupBox.Text = getText(s32language_g, textIndex.Wandler1und2);
            ExpertenParameterLesenButton.Text = getText(s32language_g, textIndex.WandlerdatenLesen);
            ExpertenParameterSchreibenButton.Text = getText(s32language_g, textIndex.WandlerdatenSchreiben);
            // Transducer 1 and transducer 2 controls are written pairwise from the same text
            // index.
            BenutzerWEinsVerstaerkungTextfeld1.Text = getText(s32language_g, textIndex.Echoverstaerkung);
            BenutzerWZweiVerstaerkungTextfeld1.Text = getText(s32language_g, textIndex.Echoverstaerkung);
            BenutzerWEinsEmpfindlichkeitTextfeld1.Text = getText(s32language_g, textIndex.Empfindlichkeit);
            BenutzerWZweiEmpfindlichkeitTextfeld1.Text = getText(s32language_g, textIndex.Empfindlichkeit);
            BenutzerWEinsMehrfachscanTextfeld1.Text = getText(s32language_g, textIndex.MehrfachScan);
            BenutzerWZweiMehrfachscanTextfeld1.Text = getText(s32language_g, textIndex.MehrfachScan);
            BenutzerWEinsEinschaltverzTextfeld1.Text = getText(s32language_g, textIndex.EinschaltVerzoegerung);
            BenutzerWZweiEinschaltverzTextfeld1.Text = getText(s32language_g, textIndex.EinschaltVerzoegerung);
            BenutzerWEinsNahfeldTextfeld1.Text = getText(s32language_g, textIndex.NahfeldBis);
            BenutzerWZweiNahfeldTextfeld1.Text = getText(s32language_g, textIndex.NahfeldBis);
            BenutzerWEinsEchoverbreiterungTextfeld1.Text = getText(s32language_g, textIndex.EchoVerbreiterung);
            BenutzerWZweiEchoverbreiterungTextfeld1.Text = getText(s32language_g, textIndex.EchoVerbreiterung);
            // Transmit intensity and time variable gain group boxes, followed by the four
            // intensity levels for each transducer.
            ExpertenWEinsSendespGroupBox.Text = getText(s32language_g, textIndex.Sendeintensitaet);
            ExpertenWZweiSendespGroupBox.Text = getText(s32language_g, textIndex.Sendeintensitaet);
            ExpertenWEinsTVGgroupBox.Text = getText(s32language_g, textIndex.TimeVariableGain);
            ExpertenWZweiTVGgroupBox.Text = getText(s32language_g, textIndex.TimeVariableGain);
            ExpertenWEinsSendeintensitaetMaximalRadioButton.Text = getText(s32language_g, textIndex.maximal);
            ExpertenWEinsSendeintensMaximumLabel.Text = getText(s32language_g, textIndex.maximal);
            ExpertenWZweiSendeintensitaetMaximalRadioButton.Text = getText(s32language_g, textIndex.maximal);
            ExpertenWEinsSendeintensMaximumLabel.Text = getText(s32language_g, textIndex.maximal);
            ExpertenWEinsSendeintensitaetHochRadioButton.Text = getText(s32language_g, textIndex.hoch);
            ExpertenWEinsSendeintensitaetHochLabel.Text = getText(s32language_g, textIndex.hoch);
            ExpertenWZweiSendeintensitaetHochRadioButton.Text = getText(s32language_g, textIndex.hoch);
            ExpertenWZweiSendeintensitaetHochLabel.Text = getText(s32language_g, textIndex.hoch);
            ExpertenWEinsSendeintensitaetMittelRadioButton.Text = getText(s32language_g, textIndex.mittel);
            ExpertenWEinsSendeintensitaetMittelLabel.Text = getText(s32language_g, textIndex.mittel);
            ExpertenWZweiSendeintensitaetMittelRadioButton.Text = getText(s32language_g, textIndex.mittel);
            ExpertenWZweiSendeintensitaetMittelLabel.Text = getText(s32language_g, textIndex.mittel);
            ExpertenWEinsSendeintensitaetKleinRadioButton.Text = getText(s32language_g, textIndex.klein);
            ExpertenWEinsSendeintensitaetKleinLabel.Text = getText(s32language_g, textIndex.klein);
            ExpertenWZweiSendeintensitaetKleinRadioButton.Text = getText(s32language_g, textIndex.klein);
            ExpertenWZweiSendeintensitaetKleinLabel.Text = getText(s32language_g, textIndex.klein);
            // Interference suppression and temperature compensation captions for the shared
            // transducer settings.
            BenutzerWEinsWZweiStoerungFrame.Text = getText(s32language_g, textIndex.StoerUnterdr);
            ExpertenWEinsWZweiTemKompensation.Text = getText(s32language_g, textIndex.TempKomp);
            ExpertenWEinsWZweiStoerungRadioButton.Text = getText(s32language_g, textIndex.aus);
            ExpertenWEinsWZweiStoerungButtonMittelRadioButton.Text = getText(s32language_g, textIndex.mittel);
            ExpertenWEinsWZweiStoerungButtonHochRadioButton.Text = getText(s32language_g, textIndex.hoch);
            ExpertenWEinsWZweiStoerunterdrMesszyklenLabel.Text = getText(s32language_g, textIndex.Messzyklen);
            ExpertenWeinsWzweiTempCompTransmissionCheckbox.Text = getText(s32language_g, textIndex.Transmissionsmodus);
            ExpertenWEinsWZweiTempKompKonst18_ErsatzLabel.Text = getText(s32language_g, textIndex.Konstant18Grad);
            ExpertenWEinsWZweiTempKompKonst18_RadioButton.Text = getText(s32language_g, textIndex.Konstant18Grad);
            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Text = getText(s32language_g, textIndex.TempKompDurchMaster);
            // Diagnosis tab captions, reusing the transducer and distance display texts.
            DiagnoseWEinsGroupBox.Text = getText(s32language_g, textIndex.Wandler1);
            DiagnoseWEinsWZweiGroupBox.Text = getText(s32language_g, textIndex.Wandler1und2);
            DiagnoseWZweiGroupBox.Text = getText(s32language_g, textIndex.Wandler2);
            DiagnoseDistanceWEinsGroupBox.Text = getText(s32language_g, textIndex.DistanzanzeigeW1);
            DiagnoseDistanceWZweiGroupBox.Text = getText(s32language_g, textIndex.DistanzanzeigeW2);
            DiagnoseWEinsWZweiAuswahlOszi.Text = getText(s32language_g, textIndex.AuswahlOszi);
            BenutzerWEinsHystereseTextfeld1.Text = getText(s32language_g, textIndex.Hysterese);
            BenutzerWZweiHystereseTextfeld1.Text = getText(s32language_g, textIndex.Hysterese);
            DiagnoseWEinsWZweiAuswahlOsziDigital.Text = getText(s32language_g, textIndex.Echo);
            DiagnoseWEinsWZweiAuswahlOsziAnalog.Text = getText(s32language_g, textIndex.EchoAnalog);
            DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Text = getText(s32language_g, textIndex.TeachRef);
            DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Text = getText(s32language_g, textIndex.TeachDiff);
            EchoRequestRepetitionsLabel.Text = getText(s32language_g, textIndex.WiederholungenEchoRequestsKurz);
            DiagnoseWEinsWZweiEinzelechoButton.Text = getText(s32language_g, textIndex.Einzelecho);
            PermanentEchoCheckBox.Text = getText(s32language_g, textIndex.Dauerecho);
            // Release tab texts; FreigabeWandler1Label and FreigabeWandler2Label reuse the
            // transducer captions.
            FreigabeLabel1.Text = getText(s32language_g, textIndex.FreigabeHinweis);
            lblTeachInActive.Text = getText(s32language_g, textIndex.LblTeachInActive);
            SchutzfeldStartGlobal_Button.Text = getText(s32language_g, textIndex.StarteFreigabe);
            lblInitRelease.Text = getText(s32language_g, textIndex.LblInitRelease);
            FreigabeF0CheckBox.Text = getText(s32language_g, textIndex.FestlegungWandlerdaten);
            FreigabeSchutzfeldueberpruefungCheckBox.Text = getText(s32language_g, textIndex.Schutzfeldueberpruefung);
            FreigabeWandler1Label.Text = getText(s32language_g, textIndex.Wandler1);
            FreigabeWandler2Label.Text = getText(s32language_g, textIndex.Wandler2);
            FreigabeDistanzanzeigeWEinsGroupBox.Text = getText(s32language_g, textIndex.DistanzanzeigeW1);
            FreigabeDistanzanzeigeWZweiGroupBox.Text = getText(s32language_g, textIndex.DistanzanzeigeW2);
            FreigabeQuittierenButton.Text = getText(s32language_g, textIndex.Quittieren);
            FreigabeAbbrechen_Button.Text = getText(s32language_g, textIndex.Abbrechen);
            // Protocol tab buttons and the status-read menu entry close the list.
            ProtokollErzeugenButton.Text = getText(s32language_g, textIndex.ProtokollErzeugen);
            ProtokollDruckenButton.Text = getText(s32language_g, textIndex.ProtokollDrucken);
            ProtokollOeffnenButton.Text = getText(s32language_g, textIndex.ProtokollOeffnen);
            ProtokollSpeichernUnterButton.Text = getText(s32language_g, textIndex.ProtokollSpeichern);
            statusLesenToolStripMenuItem.Text = getText(s32language_g, textIndex.LeseFehler);
        }

        /***********************************************************
         * Funktionsname: setLanguage()
         * Funktionsparameter: (s32language_i: neue Sprache des Menüs)
         * Beschreibung: Merkt sich die bisherige Sprache, setzt die
         *  neue Sprache und speichert sie in den Einstellungen
         ***********************************************************/
        public void setLanguage(int s32language_i)
        {
            // The previous language is kept so updateLanguage can find the currently shown texts
            // by searching the old language's row.
            languageBeforeChange = s32language_g;

            // Only the in-memory language changes here; controls are relabelled once
            // updateLanguage is called.
            s32language_g = s32language_i;
            try
            {
                // Saving is best effort: if writing the setting or starting the thread throws, the
                // exception is ignored and the new language stays active for this session.
                Settings.Default.language = s32language_g;
                new Thread(saveProperties).Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// returns the number of languages (rows) in the textArray
        /// </summary>
        /// <returns></returns>
        public int getNumberOfLanguagesOfTextArray()
        {
            // Number of rows in textArray, one row per language; setSystemLanguageAndUnits uses it
            // as its loop bound.
            return textArray.GetLength(0);
        }

        /// <summary>
        /// Update the text of all Labels, Buttons, etc. which are written in the designer area.
        /// Further we have to write the new text to these texts which are written in the Code segment.
        /// </summary>
        public void updateLanguage()
        {
            // Holds the text index found in the previous language; -1 is passed on to getText,
            // which turns it into an empty string.
            int oldLanguageIndex = -1;
            try
            {
                
                // Cultures change only if an installed input language has the same two-letter code
                // as the selected language; otherwise application and thread cultures stay as they
                // are. Failures are ignored.
                foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                {
                    if (language.Culture.TwoLetterISOLanguageName == getText(-1, mainForm.textIndex.language2letters))
                    {
                        // Setting the formatting culture as well as the UI culture means later
                        // ToString calls, such as the unit hints, use that language's number
                        // format.
                        Application.CurrentCulture = new CultureInfo(getText(-1, textIndex.language2letters));
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(getText(-1, textIndex.language2letters));
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(getText(-1, textIndex.language2letters));

                    }
                }
            }
            catch
            {

            }
            // Generic renaming passes over controls, menu items and tooltips run first; the status
            // strip and chart fixes below cover texts those passes leave in the old language.
            renameAllControls(this);
            renameAllMenuItems(menuStrip1.Items);
            renameAllTooltips(this);

            putStdTextIntoProtokollTextBox();

            //V2.0 GUI Bugfix
            if (s32language_g == (int)languageIndices.englisch)
            {
                // The inch/Fahrenheit menu entry only appears in English, and its check mark
                // mirrors the current flag.
                DisplayInchAndFahrenheitToolStripMenuItem.Visible = true;
                DisplayInchAndFahrenheitToolStripMenuItem.Checked = bDisplayInchAndFahrenheit_g;
            }
            else
            {
                DisplayInchAndFahrenheitToolStripMenuItem.Visible = false;
            }

            // The tooltip of status strip item 2 is looked up in the old language and rewritten in
            // the current one; if it is not found, the -1 result makes getText return an empty
            // string and the tooltip is cleared.
            oldLanguageIndex = searchInTextArray(languageBeforeChange, statusStrip1.Items[2].ToolTipText);
            statusStrip1.Items[2].ToolTipText = getText(-1, (textIndex)oldLanguageIndex);

            oldLanguageIndex = searchInTextArray(languageBeforeChange, statusStrip1.Items[3].ToolTipText);
            statusStrip1.Items[3].ToolTipText = getText(-1, (textIndex)oldLanguageIndex);

            // Unlike the two tooltips, item texts are only replaced when a match was found, so
            // texts such as numeric values stay unchanged.
            foreach (ToolStripItem item in statusStrip1.Items)
            {
                oldLanguageIndex = searchInTextArray(languageBeforeChange, item.Text);
                if (oldLanguageIndex >= 0)
                {
                    item.Text = getText(-1, (textIndex)oldLanguageIndex);
                }
            }

            // Chart series are identified by name, so their names are translated the same way;
            // unmatched names are left as they are.
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                oldLanguageIndex = searchInTextArray(languageBeforeChange, Convert.ToString(chart1.Series[i].Name));
                if (oldLanguageIndex >= 0)
                {
                    chart1.Series[i].Name = getText(-1, (textIndex)oldLanguageIndex);
                }
            }


            for (int i = 0; i < chart2.Series.Count; i++)
            {
                oldLanguageIndex = searchInTextArray(languageBeforeChange, Convert.ToString(chart2.Series[i].Name));
                if (oldLanguageIndex >= 0)
                {
                    chart2.Series[i].Name = getText(-1, (textIndex)oldLanguageIndex);
                }
            }

            // Each timing field is recomputed from the integer in its input box; non-numeric text
            // makes Convert.ToInt32 throw out of updateLanguage, which
            // writeLabelsInCurrentLanguage catches and answers with the English fallback.
            changeTimingTextFields(StandardAutomWiederanlaufSekundenTextfeld, Convert.ToInt32(StandardWiederAnlaufTextbox.Text));
            changeTimingTextFields(ExpertenWEinsMehrfachscanTextfeld3, Convert.ToInt32(ExpertenWEinsMehrfachscanEingabefeld.Text));
            changeTimingTextFields(ExpertenWZweiMehrfachscanTextfeld3, Convert.ToInt32(ExpertenWZweiMehrfachscanEingabefeld.Text));
            changeTimingTextFields(ExpertenWEinsEinschaltverzTextfeld3, Convert.ToInt32(ExpertenWEinsEinschaltverzEingabefeld.Text));
            changeTimingTextFields(ExpertenWZweiEinschaltverzTextfeld3, Convert.ToInt32(ExpertenWZweiEinschaltverzEingabefeld.Text));

            // Debug.Print output only appears in builds with DEBUG defined.
            System.Diagnostics.Debug.Print("Language = " + s32language_g.ToString());
            System.Diagnostics.Debug.Print("Senden = " + Sending_g.ToString());

            // Order matters: unit labels are updated first, then the tabs are repainted, then the
            // window is widened to fit the possibly longer texts.
            updateUnitLabels();
            tabControl1.Refresh();
            updateWindowSize();
        }

        private void updateWindowSize()
        {
            // Screen positions of the transducer 1 group box and the area division control give
            // the horizontal span the Standard tab needs.
            Point locationInScreen1 = this.PointToScreen(StandardWEinsGroupBox.Location);
            Point locationInScreen2 = this.PointToScreen(StandardWEinsBereichsaufteilung.Location);
            // diff1 is the distance from the window's left edge to the group box, used as a margin
            // on both sides.
            int diff1 = locationInScreen1.X - Location.X;
            // Example: group box at screen X 120, window at X 100 (diff1 = 20), area control at X
            // 520 with width 200 gives 520 - 120 + 200 + 5 + 40 = 645.
            int clientWidth = locationInScreen2.X - locationInScreen1.X + StandardWEinsBereichsaufteilung.Size.Width + 5 + 2 * diff1;

            // The window only grows to fit; it never shrinks when the required width is smaller.
            if (ClientSize.Width < clientWidth)
            {
                ClientSize = new Size(clientWidth, ClientSize.Height);
            }
        }

        /// <summary>
        /// Reapplies unit texts after a language or unit change, including inch and Fahrenheit
        /// variants.
        /// </summary>
        private void updateUnitLabels()
        {
            // Each distance input is passed by ref together with its unit label, for the Standard
            // fields first and then the Expert near field, echo widening and hysteresis fields.
            UpdateUnitLabel(ref StandardWEinsSP1Eingabefeld, ref StandardWEinsSP1UnitLabel);
            UpdateUnitLabel(ref StandardWEinsSP2Eingabefeld, ref StandardWEinsSP2UnitLabel);
            UpdateUnitLabel(ref StandardWZweiSP1Eingabefeld, ref StandardWZweiSP1UnitLabel);
            UpdateUnitLabel(ref StandardWZweiSP2Eingabefeld, ref StandardWZweiSP2UnitLabel);
            UpdateUnitLabel(ref ExpertenWEinsNahfeldEingabefeld, ref ExpertenWEinsNahfeldUnitLabel);
            UpdateUnitLabel(ref ExpertenWEinsEchoverbreiterungEingabefeld, ref ExpertenWEinsEchoverbreiterungUnitLabel);
            UpdateUnitLabel(ref ExpertenWEinsHystereseEingabefeld, ref ExpertenWEinsHystereseUnitLabel);
            UpdateUnitLabel(ref ExpertenWZweiNahfeldEingabefeld, ref ExpertenWZweiNahfeldUnitLabel);
            UpdateUnitLabel(ref ExpertenWZweiEchoverbreiterungEingabefeld, ref ExpertenWZweiEchoverbreiterungUnitLabel);
            UpdateUnitLabel(ref ExpertenWZweiHystereseEingabefeld, ref ExpertenWZweiHystereseUnitLabel);
            updateExpertModeTemperatureCompensationInputLabels();
            // When NTC compensation is selected, its click handler is called directly with a
            // placeholder sender and empty EventArgs so that its labels are redrawn in the new
            // language or units.
            if (ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked)
            {
                this.ExpertenWEinsWZweiNTC_Label_Click(new Object(), new System.EventArgs());
            }
            updateDiagnosticsTemperatureLabel();
            // The selected operating mode of each transducer is applied again; if neither radio
            // button is checked, that transducer is left unchanged.
            if (StandardWEinsBetriebsartBereichNormalButton.Checked)
            {
                setTransducer1ToStandardArea();
            }
            else if (StandardWEinsBetriebsartBereichNurHauptachseButton.Checked)
            {
                setTransducer1ToOnlyMainAxis();
            }
            if (StandardWZweiBetriebsartBereichNormalButton.Checked)
            {
                setTransducer2ToStandardArea();
            }
            else if (StandardWZweiBetriebsartBereichNurHauptachseButton.Checked)
            {
                setTransducer2ToOnlyMainAxis();
            }

            //V2.0 GUI Bugfix
            if (s32language_g == (int)languageIndices.englisch && bDisplayInchAndFahrenheit_g)
            {
                // With English and the inch/Fahrenheit flag, the warning field range and the
                // constant 18 degree option use their variants carrying inch and Fahrenheit
                // values.
                StandardWEinsSP2RangeLabel.Text = getText(s32language_g, textIndex.Warnfeld250MitZoll);
                StandardWZweiSP2RangeLabel.Text = getText(s32language_g, textIndex.Warnfeld250MitZoll);
                ExpertenWEinsWZweiTempKompKonst18_ErsatzLabel.Text = getText(s32language_g, textIndex.Konstant18GradMitFahrenheit);
                ExpertenWEinsWZweiTempKompKonst18_RadioButton.Text = getText(s32language_g, textIndex.Konstant18GradMitFahrenheit);
            }
            else
            {
                // Otherwise the plain metric and Celsius texts are restored, so switching the
                // option off reverts these labels.
                StandardWEinsSP2RangeLabel.Text = getText(s32language_g, textIndex.Warnfeld250);
                StandardWZweiSP2RangeLabel.Text = getText(s32language_g, textIndex.Warnfeld250);
                ExpertenWEinsWZweiTempKompKonst18_ErsatzLabel.Text = getText(s32language_g, textIndex.Konstant18Grad);
                ExpertenWEinsWZweiTempKompKonst18_RadioButton.Text = getText(s32language_g, textIndex.Konstant18Grad);
            }
        }
    }
}

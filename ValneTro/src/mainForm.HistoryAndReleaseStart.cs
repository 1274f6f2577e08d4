/*
 * Builds an RTF history report for the connected sensor and shows it in the protocol rich text
 * box, and fills that box with a centred placeholder prompt before a report exists. It also keeps
 * a flag that pulls focus away from the box when it is disabled, and runs the release sequence: an
 * optional teach-in followed by a protection-field check for one bus address. HistoryErzeugen
 * re-reads the bus address into the shared s32MUSBusAddrOfCurrentDevice_g, then queries the serial
 * number and status and appends the rows built by organizeParameters. The release button later
 * uses that stored address. StartSchutzfeldueberpruefung uses s32BreakupWhileFlag_g as a run gate:
 * it runs only when the flag is 1, sets it to 0 while running, and always resets it to 1 at the
 * end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Management;
using System.Media;

using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValneTro
{
    public partial class mainForm : Form
    {
        #region Properties Handle/save
        /// <summary>
        /// Persists the current values of the application settings through Settings.Default.Save;
        /// nothing is validated or reloaded here.
        /// </summary>
        private void saveProperties()
        {
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Protocoll
        /// <summary>
        /// Returns 0 on success, or the code of the first stage that failed: 11 no serial number,
        /// 14 no status, 15 unknown status type, 17 bus address -1 or 9, 18 any exception.
        /// parameters_ai must hold at least 64 entries, because indices 54 to 63 and, through
        /// organizeParameters, 3 to 51 are read. A shorter array throws and ends as code 18. Addr_i
        /// is only printed as the flash address of the history.
        /// </summary>
        private int HistoryErzeugen(int[] parameters_ai, int Addr_i)
        {
            // Every later stage is guarded by a test for 0, so the first nonzero code skips all
            // remaining stages and is the value returned.
            int s32FunctionReturnValue = 0;

            string sprotokoll_s = "";
            string tempContentSerialize_s = "";
            // The timestamp is taken once, at call time, and formatted with the current culture's
            // default date and time format.
            string timestamp_s = Convert.ToString(System.DateTime.Now);

            // Focusing the box and running DoEvents lets pending window messages be handled before
            // the device queries below block the UI thread.
            ProtokollRichTextBox.Focus();
            Application.DoEvents();

            try
            {
                // Kept read-only so the generated report cannot be edited in the box.
                ProtokollRichTextBox.ReadOnly = true;

                if (s32FunctionReturnValue == 0)
                {
                    // Bytes 54 to 59 are turned into two-digit uppercase hex and joined with no
                    // separator. For example, 0x12, 0x34, 0x00, 0x0A, 0xFF, 0x01 gives
                    // "1234000AFF01". A value above 255 yields more than two digits and shifts the
                    // rest.
                    tempContentSerialize_s = parameters_ai[54].ToString("X2") + parameters_ai[55].ToString("X2") + parameters_ai[56].ToString("X2") + parameters_ai[57].ToString("X2") + parameters_ai[58].ToString("X2") + parameters_ai[59].ToString("X2");

                    //NUR BEI HISTORY!!
                    sprotokoll_s = GarririxHeaderForHistory;
                    // In these C# strings "\\tab" and "\\par" become the RTF control words \tab
                    // and \par. The timestamp therefore sits after a tab and closes the header
                    // paragraph.
                    sprotokoll_s = sprotokoll_s + "\\tab " + timestamp_s + "\\par";
                    // The address is re-read from the device on every call and stored in the
                    // shared field. The gate below and the release button handler both use the
                    // stored value.
                    s32MUSBusAddrOfCurrentDevice_g = myCommunication_g.getMUSBusAddrOfConnectedUSis();
                }

                // only master and standalone-Sensors are allowed to use the history
                if ((s32MUSBusAddrOfCurrentDevice_g != -1) && (s32MUSBusAddrOfCurrentDevice_g != 9) && (s32FunctionReturnValue == 0))
                {
                    // The address is mapped to a print category. 0 gives 1 (Master), 255 gives 2
                    // (Stand-Alone), and any other accepted address, for example 5, gives 3 and is
                    // printed in decimal. Addresses -1 and 9 never reach this point; they take the
                    // else branch with code 17.
                    int tempAddress_s32 = 0;
                    if (s32MUSBusAddrOfCurrentDevice_g == 0)
                    {
                        tempAddress_s32 = 1; // Master
                    }
                    else if (s32MUSBusAddrOfCurrentDevice_g == 255)
                    {
                        tempAddress_s32 = 2; // Stand-Alone
                    }
                    else
                    {
                        tempAddress_s32 = 3; // other address
                    }
                    // Each branch above sets 1, 2 or 3, so this block is always entered.
                    if (tempAddress_s32 != 0)
                    {
                        #region Baugruppenart
                        // The serial number is requested with the fixed argument 223. A null
                        // result is treated as a failed read and yields code 11.
                        string tempSerialStringToDisplay_s = myCommunication_g.getSerialNumber(223);
                        if (tempSerialStringToDisplay_s == null)
                        {
                            s32FunctionReturnValue = 11;
                        }
                        if (s32FunctionReturnValue == 0)
                        {
                            // Trailing NUL characters are removed so they do not end up inside the
                            // RTF text.
                            tempSerialStringToDisplay_s = tempSerialStringToDisplay_s.TrimEnd(new char[] { '\0' });
                            // Each row starts a new RTF paragraph: \pard resets formatting,
                            // \tx2800 sets a tab stop at 2800 twips, \b0 turns bold off, \f2
                            // selects font 2, and \fs17 sets 8.5 points, since the size is given
                            // in half-points.
                            sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 GarsaZa-safety-Seriennummer\\tab " + tempSerialStringToDisplay_s + "\\par";

                            if (tempAddress_s32 == 1)
                            {
                                sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 Multisensorik-Adresse\\tab Master\\par";
                            }
                            else if (tempAddress_s32 == 2)
                            {
                                sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 Multisensorik-Adresse\\tab Stand-Alone\\par";
                            }
                            else if (tempAddress_s32 == 3)
                            {
                                sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 Multisensorik-Adresse\\tab " + Convert.ToString(s32MUSBusAddrOfCurrentDevice_g) + "\\par";
                            }
                            else
                            {
                                s32FunctionReturnValue = 12;
                            }
                        }
                        #endregion

                        if (s32FunctionReturnValue == 0)
                        {
                            // \'fc is an RTF hex escape that inserts one non-ASCII character from
                            // the document's code page.
                            sprotokoll_s = sprotokoll_s + "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 Konfiguration \\'fcber ID\\tab " + Convert.ToString(tempContentSerialize_s) + "\\par";
                            sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";
                            // Convert.ToString with base 16 gives lowercase hex without padding.
                            // For example, 4096 prints as "0x1000", while -1 prints as
                            // "0xffffffff" because negative values appear in two's complement.
                            sprotokoll_s = sprotokoll_s + "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 History-Adresse im Flash \\tab 0x" + Convert.ToString(Addr_i, 16) + "\\par";
                        }

                        // A null parameter array would already have thrown at the serialization
                        // step above and ended as code 18, so here it is always non-null.
                        int[] tempParametersArray_ai = parameters_ai;
                        string strTemperaturStatus_s = "HISTORY";
                        if ((tempParametersArray_ai == null) || (strTemperaturStatus_s == null))
                        {
                            s32FunctionReturnValue = 13;
                        }
                        if (s32FunctionReturnValue == 0)
                        {
                            #region print Zeitstempel, Parameter, status
                            // Three tab stops are set: 2800, 5600 and a right-aligned one at 8931
                            // twips. The parameter timestamp comes from bytes 60 to 63, and the
                            // status text follows on the right.
                            sprotokoll_s = sprotokoll_s + "\\pard\\ltrpar\\tx2800\\tx5600\\tqr\\tx8931\\b0\\f2\\fs17 Parametrierung Zeitstempel\\tab " + getTimeStampString(tempParametersArray_ai) + "\\tab \\tab aktueller Status";
                            // Meldung NOK, z.B. Sensor tauber/verschmutzter Wandler im Gehäuseinnern
                            int[] tempIntArray_ai = myCommunication_g.GetStatus(223);
                            // A status array is rejected as code 15 when it has fewer than two
                            // entries, or when its first entry is neither 253 nor 255. Only the
                            // two raw values are printed, in unpadded lowercase hex; for example,
                            // {253, 5} appends " 0xfd 0x5".
                            if (tempIntArray_ai == null)
                            {
                                s32FunctionReturnValue = 14;
                            }
                            else if (ConvertStatusToString(tempIntArray_ai) == null)
                            {
                                s32FunctionReturnValue = 15;
                            }
                            else sprotokoll_s = sprotokoll_s + " 0x" + Convert.ToString(tempIntArray_ai[0], 16) + " 0x" + Convert.ToString(tempIntArray_ai[1], 16) + "\\par";
                            #endregion
                        }

                        if (s32FunctionReturnValue == 0)
                        {
                            #region print Parameters-Values
                            sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";
                            sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";
                            sprotokoll_s += "\\b\\f1\\fs20\\par\\pard\\ltrpar\\b Systemeinstellungen\\par";
                            sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";
                            // Entry 4 selects the table header. A value of 129 or more prints a
                            // single "Sensor 1" column; anything lower adds a "Sensor 2" column.
                            if (tempParametersArray_ai[4] >= 129)
                            {
                                sprotokoll_s += "\\pard\\ltrpar\\tx2800\\tx5600\\b\\f2\\fs20\\tab Parameter\\tab Sensor 1 \\par";
                            }
                            else
                            {
                                sprotokoll_s += "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b\\f2\\fs20\\tab Parameter\\tab Sensor 1\\tab Sensor 2 \\par";
                            }

                            // "HISTORY" is passed as the temperature text. organizeParameters
                            // prints it only when temperature compensation mode 3 is set, giving
                            // "HISTORY °C".
                            sprotokoll_s += organizeParameters(tempParametersArray_ai, strTemperaturStatus_s);
                            sprotokoll_s += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";

                            RichTextBox tempRTBox = new RichTextBox();
                            #endregion
                        }
                    }
                }
                else
                {
                    // Reached for bus address -1 or 9.
                    s32FunctionReturnValue = 17; // nur standard sensor (Master, stand alone (BUSADDR == 255))
                }
            }
            catch
            {
                // Any exception, such as an index past the end of a short array, collapses into
                // code 18 with no detail kept.
                s32FunctionReturnValue = 18;
            }

            // On failure only the general message is shown, and the box keeps its previous
            // content.
            if (s32FunctionReturnValue != 0)
            {
                Error.ShowError(s32language_g, -1, Error.COULD_NOT_CREATE_PROTOCOLL_GENERAL_C, this, "Error");
            }
            else
            {
                // The closing brace is appended only on success, just before the string is
                // assigned. This assignment is outside the try block, so an exception from the Rtf
                // setter reaches the caller.
                sprotokoll_s = sprotokoll_s + "}";
                ProtokollRichTextBox.Rtf = sprotokoll_s;
            }

            return s32FunctionReturnValue;
        }

        /// <summary>
        /// Bytes 60 to 63 are combined little-endian into seconds since the Unix epoch. For
        /// example, 0x80, 0x51, 0x01, 0x00 gives 0x00015180 = 86400, which is 2 January 1970 00:00
        /// UTC, shown in local time. The sum is computed in int, so a top byte of 0x80 or more
        /// gives a negative count and a date before 1970.
        /// </summary>
        private string getTimeStampString(int[] tempParameterArray_a)
        {
            double secondesTempUnixTimeStamp_d = tempParameterArray_a[60 + 0] + (tempParameterArray_a[60 + 1] << 8) + (tempParameterArray_a[60 + 2] << 16) + (tempParameterArray_a[60 + 3] << 24);
            return Convert.ToString(UnixTimeStampToDateTime(secondesTempUnixTimeStamp_d));
        }

        /// <summary>
        /// Returns null when the array has fewer than two entries or its first entry is neither 253
        /// nor 255. With 253, each set bit of entry 1 is named from StatusStrings; with 255, from
        /// ErrorStrings. For example, {255, 0x05} names ErrorStrings values 1 and 4. With no bits
        /// set, an empty string is returned, which the caller treats as success.
        /// </summary>
        private string ConvertStatusToString(int[] tempIntArray_a)
        {
            string tempMeldungNok_s = null;
            // The mask walks bits 0 to 7 only, shifting left once per pass, so bits above 7 in
            // entry 1 are ignored.
            int tempMask_s32 = (1 << 0);
            string tempMeldung_s = "";
            bool tempMeldungNok_Exists = false;
            if (tempIntArray_a.Length >= 2)
            {
                if (tempIntArray_a[0] == 253)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if ((tempIntArray_a[1] & tempMask_s32) == tempMask_s32)
                        {
                            // The first hit is started with just a tab. Every later hit starts a
                            // new right-aligned paragraph with a tab stop at 8931, so the names
                            // stack in the status column. A flag value missing from the enum
                            // prints as its number.
                            if (!tempMeldungNok_Exists)
                            {
                                tempMeldung_s = "\\tab " + ((StatusStrings)tempMask_s32).ToString() + "\\par";
                                tempMeldungNok_Exists = true;
                            }
                            else
                            {
                                tempMeldung_s = tempMeldung_s + "\\pard\\ltrpar\\tqr\\tx8931\\b0\\f2\\fs17 \\tab " + ((StatusStrings)tempMask_s32).ToString() + "\\par";
                            }
                        }
                        tempMask_s32 = tempMask_s32 << 1;
                    }
                    tempMeldungNok_s = tempMeldung_s;
                }
                else if (tempIntArray_a[0] == 255)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if ((tempIntArray_a[1] & tempMask_s32) == tempMask_s32)
                        {
                            if (!tempMeldungNok_Exists)
                            {
                                tempMeldung_s = "\\tab " + ((ErrorStrings)tempMask_s32).ToString() + "\\par";
                                tempMeldungNok_Exists = true;
                            }
                            else
                            {
                                tempMeldung_s = tempMeldung_s + "\\pard\\ltrpar\\tqr\\tx8931\\b0\\f2\\fs17 \\tab " + ((ErrorStrings)tempMask_s32).ToString() + "\\par";
                            }
                        }
                        tempMask_s32 = tempMask_s32 << 1;
                    }
                    tempMeldungNok_s = tempMeldung_s;

                }
            }
            return tempMeldungNok_s;
        }

        /// <summary>
        /// Builds the parameter table rows with tab stops at 2800, 5600 and 7400. Sensor 1 values
        /// come from entries 16 to 28. Sensor 2 uses the same layout 16 entries later (32 to 44)
        /// and is printed only when entry 4 is 2 or less. Entry 3 is the operating mode of sensor 1
        /// and entry 4 that of sensor 2. Enum-like codes that match no branch leave their cell
        /// empty.
        /// </summary>
        public string organizeParameters(int[] iParameterArray_ai, string sTemperatureValue_i)
        {
            string tempParameters = "";

            tempParameters = "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + getText(-1, textIndex.Ueberwachungsbereich) + "\\tab " + getText(-1, textIndex.Betriebsart) + " \\tab ";
            // Only the values 1 and 2 print a mode name; any other value leaves the cell empty,
            // but the tab is still appended.
            if (iParameterArray_ai[3] == 1)
            {
                tempParameters = tempParameters + getText(-1, textIndex.normal) + " \\tab ";
            }
            else if (iParameterArray_ai[3] == 2)
            {
                tempParameters = tempParameters + getText(-1, textIndex.nurHauptachse) + " \\tab ";
            }

            // A value of 129 or more ends the row with no second-sensor mode. Values from 3 to 128
            // match none of these branches, so no \par is appended to this row.
            if (iParameterArray_ai[4] >= 129)
            {
                tempParameters += "\\par";
            }
            else
            {
                if (iParameterArray_ai[4] == 1)
                {
                    tempParameters = tempParameters + getText(-1, textIndex.normal) + " \\par ";
                }
                else if (iParameterArray_ai[4] == 2)
                {
                    tempParameters = tempParameters + getText(-1, textIndex.nurHauptachse) + " \\par ";
                }
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17" + "\\tab " + getText(-1, textIndex.Schutzfeld) + "\\tab ";//Schutzfeld	
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[16]) + " cm " + "\\tab ";
            // The second-sensor cells use a different test than the header (2 or less, not below
            // 129). For values 3 to 128, the header shows two sensor columns while these cells
            // stay empty.
            if (iParameterArray_ai[4] <= 2)
            {
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[32]) + " cm " + "\\par";
            }
            else
            {
                tempParameters += "\\par";
            }

            tempParameters += "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17" + "\\tab " + "Warnfeld" + "\\tab ";
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[17]) + " cm " + "\\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[33]) + " cm " + "\\par";
            }
            else
            {
                tempParameters += "\\par";
            }

            tempParameters += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + getText(-1, textIndex.Ausgangsverhalten) + " \\tab " + getText(-1, textIndex.PowerOnVerhalten) + " \\tab ";
            // Entry 9 equal to 1 prints immediate release; any other value prints the
            // protection-field-violation text.
            if (iParameterArray_ai[9] == 1) tempParameters = tempParameters + getText(-1, textIndex.sofortigeFreigabe) + " \\par";
            else tempParameters = tempParameters + getText(-1, textIndex.Schutzfeldverletzung) + " \\par";

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + "\\tab " + getText(-1, textIndex.Wiederanlaufsperre) + " \\tab ";
            // Entry 8 equal to 254 prints "off". Otherwise the raw value is printed, followed by
            // whatever changeTimingTextFields returns for that value and the given text field.
            if (iParameterArray_ai[8] == 254) tempParameters = tempParameters + getText(-1, textIndex.aus) + " \\par";
            else tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[8]) + "    " + changeTimingTextFields(StandardAutomWiederanlaufSekundenTextfeld, iParameterArray_ai[8]) + " \\par ";


            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + "\\tab OSSD Master " + "\\tab ";
            // Entry 7 equal to 1 prints that the devices switch independently; any other value
            // prints the alternative text.
            if (iParameterArray_ai[7] == 1) tempParameters = tempParameters + getText(-1, textIndex.GeraeteSchaltenUnabh) + " \\par";
            else tempParameters = tempParameters + getText(-1, textIndex.MasterSchaltetZus) + " \\par";

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + "\\tab " + getText(-1, textIndex.Meldeausgaenge) + " \\tab ";
            // Only 1 and 2 are mapped; for other values the row gets no text and no \par.
            if (iParameterArray_ai[5] == 1) tempParameters = tempParameters + getText(-1, textIndex.Schliesser) + " \\par ";
            else if (iParameterArray_ai[5] == 2) tempParameters = tempParameters + getText(-1, textIndex.Oeffner) + " \\par";

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + "\\tab SerialDistanceOut (SDO) " + "\\tab ";
            // The SDO encoding is inverted relative to its label: 1 prints "off" and any other
            // value prints "on".
            if (iParameterArray_ai[10] == 1) tempParameters = tempParameters + getText(-1, textIndex.aus) + " \\par ";
            else tempParameters = tempParameters + getText(-1, textIndex.ein) + " \\par";

            tempParameters += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + getText(-1, textIndex.Ultraschallcharakteristik) + " \\tab " + getText(-1, textIndex.Echoverstaerkung) + " \\tab ";
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[19]) + " \\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[35]) + " \\par";
            }
            else
            {
                tempParameters += "\\par";
            }


            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.Empfindlichkeit) + " \\tab ";
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[20]) + "\\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[36]) + "\\par";
            }
            else
            {
                tempParameters += "\\par";
            }


            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.MehrfachScan) + " \\tab ";//MehrfachScan:
            // The value is multiplied by 30 and divided by 1000.0, so it is shown in seconds,
            // counting 30 ms steps. For example, 10 gives 10 * 30 = 300, and 300 / 1000.0 gives "≈
            // 0.3 s". The decimal separator follows the current culture.
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[24]) + "    " + "≈ " + Convert.ToString(iParameterArray_ai[24] * 30 / 1000.0) + " s \\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[40]) + "    " + "≈ " + Convert.ToString(iParameterArray_ai[40] * 30 / 1000.0) + " s \\par";
            }
            else
            {
                tempParameters += "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.EinschaltVerzoegerung) + " \\tab ";
            // The switch-on delay uses the same 30 ms step conversion as the multiple scan above,
            // with entry 41 for sensor 2.
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[25]) + "    " + "≈ " + Convert.ToString(iParameterArray_ai[25] * 30 / 1000.0) + " s \\tab ";
            if (iParameterArray_ai[4] <= 2)
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[41]) + "    " + "≈ " + Convert.ToString(iParameterArray_ai[41] * 30 / 1000.0) + " s \\par";
            else
            {
                tempParameters += "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.Nahfeld) + " \\tab ";
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[21]) + " cm \\tab ";
            if (iParameterArray_ai[4] <= 2)
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[37]) + " cm \\par";
            else
            {
                tempParameters += "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.EchoVerbreiterung) + " \\tab ";
            tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[22]) + " cm \\tab ";
            if (iParameterArray_ai[4] <= 2)
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[38]) + " cm \\par";
            else
            {
                tempParameters += "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.Hysterese) + " \\tab ";
            // A hysteresis value of 128 or more prints "off"; anything lower is printed in cm. The
            // second sensor applies the same rule to entry 34.
            if (iParameterArray_ai[18] >= 128) tempParameters = tempParameters + getText(-1, textIndex.aus) + " \\tab ";
            else tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[18]) + " cm \\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                if (iParameterArray_ai[34] >= 128) tempParameters = tempParameters + getText(-1, textIndex.aus) + "\\par ";
                else tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[34]) + " cm \\par ";
            }
            else
            {
                tempParameters += "\\par";
            }


            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.SendeBurst) + " \\tab ";
            // The send burst code 2 means constant frequency; any other value is shown as
            // multi-frequency.
            if (iParameterArray_ai[26] == 2) tempParameters = tempParameters + getText(-1, textIndex.KonstanteFrequ) + "\\tab ";
            else tempParameters = tempParameters + getText(-1, textIndex.Multifrequenz) + "\\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                if (iParameterArray_ai[42] == 2) tempParameters = tempParameters + getText(-1, textIndex.KonstanteFrequ) + "\\par ";
                else tempParameters = tempParameters + getText(-1, textIndex.Multifrequenz) + "\\par ";
            }
            else
            {
                tempParameters += "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.Sendeintensitaet) + " \\tab ";
            // Send intensity 4, 3 and 2 map to maximal, high and medium; every other value,
            // including 0 and 1, prints "klein".
            if (iParameterArray_ai[27] == 4) tempParameters = tempParameters + getText(-1, textIndex.maximal) + "\\tab ";
            else if (iParameterArray_ai[27] == 3) tempParameters = tempParameters + getText(-1, textIndex.hoch) + "\\tab ";
            else if (iParameterArray_ai[27] == 2) tempParameters = tempParameters + getText(-1, textIndex.mittel) + "\\tab ";
            else tempParameters = tempParameters + getText(-1, textIndex.klein) + "\\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                if (iParameterArray_ai[43] == 4) tempParameters = tempParameters + getText(-1, textIndex.maximal) + "\\par ";
                else if (iParameterArray_ai[43] == 3) tempParameters = tempParameters + getText(-1, textIndex.hoch) + "\\par ";
                else if (iParameterArray_ai[43] == 2) tempParameters = tempParameters + getText(-1, textIndex.mittel) + "\\par ";
                else tempParameters = tempParameters + getText(-1, textIndex.klein) + "\\par ";
            }
            else
            {
                tempParameters += "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + "TVG" + " \\tab ";
            // Only code 2 prints "TVG 2"; any other value falls back to "TVG 1".
            if (iParameterArray_ai[28] == 2) tempParameters = tempParameters + "TVG 2" + "\\tab ";
            else tempParameters = tempParameters + "TVG 1" + "\\tab ";
            if (iParameterArray_ai[4] <= 2)
            {
                if (iParameterArray_ai[44] == 2) tempParameters = tempParameters + "TVG 2" + "\\par ";
                else tempParameters = tempParameters + "TVG 1" + "\\par ";
            }
            else
            {
                tempParameters += "\\par";
            }

            tempParameters += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + getText(-1, textIndex.Umgebungscharakteristik) + " \\tab " + getText(-1, textIndex.TempKomp) + " \\tab ";
            // Bit 7 is masked out to obtain the compensation mode. The uint mask makes the
            // expression a long, which is converted back to int. For example, 0x83 gives mode 3
            // (external NTC), and the set bit 7 then appends the master-compensation note.
            int tempInt_s32 = Convert.ToInt32(iParameterArray_ai[48] & 0xFFFFFF7F);
            if (tempInt_s32 == 0x3)
            {
                tempParameters = tempParameters + getText(-1, textIndex.NTCExtern) + sTemperatureValue_i + " °C";
            }
            else if (tempInt_s32 == 0x2)
            {
                tempParameters = tempParameters + getText(-1, textIndex.Eingabe);
            }
            else if (tempInt_s32 == 0x1)
            {
                tempParameters = tempParameters + getText(-1, textIndex.Konstant18Grad);
            }

            if ((iParameterArray_ai[48] & 0x80) == 0x80)
            {
                tempParameters = tempParameters + ", " + getText(-1, textIndex.TempKompDurchMaster) + " \\par";
            }
            else
            {
                tempParameters = tempParameters + " \\par";
            }
            // Only mode 2, manual input, adds a temperature row, printing entry 49 minus 0x20. For
            // example, 0x3A = 58 prints "26 °C".
            if (tempInt_s32 == 0x2)
            {
                tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.Temperatur) + " \\tab ";
                tempParameters = tempParameters + Convert.ToString(iParameterArray_ai[49] - 0x20) + " °C" + "\\par";
            }

            tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.Transmissionsmodus) + " \\tab ";
            // Transmission mode 2 is on and 1 is off; other values leave the row without text and
            // without \par.
            if (iParameterArray_ai[50] == 2)
            {
                tempParameters = tempParameters + getText(-1, textIndex.ein) + " \\par";
            }
            else if (iParameterArray_ai[50] == 1)
            {
                tempParameters = tempParameters + getText(-1, textIndex.aus) + " \\par";
            }

            // The same entry 51 is decoded differently per device kind. For kind 2, 3 is high, 2
            // is medium and anything else is off. For kind 1, 0x81 is off, 0x82 is medium and
            // anything else is high. Any other kind omits the row.
            if (s32_kindOfValneTro_g == 2)
            {
                tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.gegensStoerunterdr) + " \\tab ";
                tempInt_s32 = Convert.ToInt32(iParameterArray_ai[51]);
                if (tempInt_s32 == 0x3)
                {
                    tempParameters = tempParameters + getText(-1, textIndex.hoch) + " \\par";
                }
                else if (tempInt_s32 == 0x2)
                {
                    tempParameters = tempParameters + getText(-1, textIndex.mittel) + " \\par";
                }
                else
                {
                    tempParameters = tempParameters + getText(-1, textIndex.aus) + " \\par";
                }
            }
            else if (s32_kindOfValneTro_g == 1)
            {
                tempParameters = tempParameters + "\\pard\\ltrpar\\tx2800\\tx5600\\tx7400\\b0\\f2\\fs17 " + " \\tab " + getText(-1, textIndex.gegensStoerunterdr) + " \\tab ";
                if (iParameterArray_ai[51] == 0x81)
                {
                    tempParameters = tempParameters + getText(-1, textIndex.aus) + " \\par";
                }
                else if (iParameterArray_ai[51] == 0x82)
                {
                    tempParameters = tempParameters + getText(-1, textIndex.mittel) + " \\par";
                }
                else
                {
                    tempParameters = tempParameters + getText(-1, textIndex.hoch) + " \\par";
                }
            }

            tempParameters += "\\pard\\ltrpar\\tx2800\\b0\\f2\\fs17 \\par";

            return tempParameters;
        }

        /// <summary>
        /// The seconds are added to a UTC epoch and the result is converted to the local time zone.
        /// AddSeconds keeps fractions but rounds to the nearest millisecond. A value outside the
        /// DateTime range throws ArgumentOutOfRangeException.
        /// </summary>
        public DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }

        /// <summary>
        /// Each call adds another Enter subscription. myEnableProtokollRichTextBox never removes it
        /// and only clears the gate through the flag.
        /// </summary>
        public void myDisableProtokollRichTextBox()
        {
            ProtokollRichTextBox.Enter += new EventHandler(this.richTextBox_Enter);
            bProtocollEnabled_g = false;
        }

        private void richTextBox_Enter(object sender, EventArgs e)
        {
            // While the box is disabled, entering it moves focus to the protocol tab page, so no
            // caret stays inside the box.
            if (!bProtocollEnabled_g)
            {
                tabControl1.TabPages[s32TabIndexProtokoll].Focus();
            }
        }

        public void myEnableProtokollRichTextBox()
        {
            bProtocollEnabled_g = true;
        }

        /// <summary>
        /// Fills the box with a grey image, the localized hint to create a protocol, and centred
        /// bold 14-point Tahoma text. Focus then moves to the create button. Any exception is
        /// swallowed, so the box may be left partly filled.
        /// </summary>
        private void putStdTextIntoProtokollTextBox()
        {
            try
            {
                #region  Fill Richtextbox
                ProtokollRichTextBox.Clear();
                ProtokollRichTextBox.AppendText("\n\n");

                // The box must be writable for Paste to work. It is set back to read-only only
                // inside the branch below, so when the bitmap cannot be pasted the box stays
                // editable.
                ProtokollRichTextBox.ReadOnly = false;
                DataFormats.Format myImageFormat = DataFormats.GetFormat(DataFormats.Bitmap);
                // The image is pasted through the system clipboard, which replaces whatever the
                // clipboard held before. Clipboard access requires an STA thread.
                Clipboard.SetDataObject(Properties.Resources.Ausrufungszeichen_grau1);
                if (ProtokollRichTextBox.CanPaste(myImageFormat))
                {
                    ProtokollRichTextBox.Focus();
                    // An empty selection at the end of the text places the pasted image after the
                    // two leading newlines.
                    ProtokollRichTextBox.Select(ProtokollRichTextBox.Text.Length, 0);
                    ProtokollRichTextBox.Paste(myImageFormat);
                    ProtokollRichTextBox.ReadOnly = true;
                }
                ProtokollRichTextBox.AppendText(getText(-1, textIndex.ProtokollErzeugenMussInfo));
                // Alignment and font are applied to the whole content at once. The selection is
                // then collapsed to the start so nothing is shown highlighted.
                ProtokollRichTextBox.SelectAll();
                ProtokollRichTextBox.SelectionAlignment = HorizontalAlignment.Center;
                ProtokollRichTextBox.SelectionFont = new Font("Tahoma", (float)14, FontStyle.Bold);
                ProtokollRichTextBox.Select(0, 0);
                ProtokollErzeugenButton.Select();
                #endregion
            }
            catch
            {
            }
        }
        #endregion

       


        #region Control Global SchutzfeldStart
        /// <summary>
        /// Uses the device address stored by the last protocol run or address read, and always
        /// requests a teach-in.
        /// </summary>
        private void SchutzfeldStartGlobal_Button_Click(object sender, EventArgs e)
        {
            StartSchutzfeldueberpruefung(s32MUSBusAddrOfCurrentDevice_g, true);
        }

        /// <summary>
        /// Returns 0 only when all of these hold: no unwritten parameter changes, an existing
        /// communication object, a readable substatus with bit 2 clear, a teach-in (if requested)
        /// returning 0, and Schutzfeldueberpruefung returning 0. Otherwise it returns -1. Error
        /// messages are shown for each failure except a missing communication object or a failed
        /// field check.
        /// </summary>
        private int StartSchutzfeldueberpruefung(int addr_i, bool bWithTeachIn_i)
        {
            int s32FunctionReturnValue = -1;

            try
            {
                lblInitRelease.Visible = true;
                #region Init Form
                // Each change flag is reset together with its checkbox, so every run starts with
                // all three steps unticked and the acknowledge button disabled.
                s32ChangeCheckboxTeach_g = false;
                s32ChangeCheckboxF0_g = false;
                s32ChangeCheckboxSchutzfeld_g = false;
                FreigabeTeachInCheckBox.Checked = false;
                FreigabeF0CheckBox.Checked = false;
                FreigabeSchutzfeldueberpruefungCheckBox.Checked = false;

                // Progress bars and distance labels are cleared so values from an earlier run are
                // not shown.
                SchutzfeldWandler1ProgressBar.Value = 0;
                SchutzfeldWandler2ProgressBar.Value = 0;
                FreigabeDistanzLabelWEins.Text = "[cm]";
                FreigabeDistanzLabelWZwei.Text = "[cm]";

                FreigabeQuittierenButton.Enabled = false;
                FreigabeAbbrechen_Button.Enabled = false;
                SchutzfeldStartGlobal_Button.Enabled = true;

                FreigabeMeldungLabel.Text = "";

                DisableAllButtonsWhileFreigabe();
                this.Focus();
                #endregion
                // The sequence runs only when the flag is 1, and it is set to 0 for the duration
                // of the run. Any other value skips straight to the cleanup below, which still
                // sets the flag to 1.
                if (s32BreakupWhileFlag_g == 1)
                {
                    s32BreakupWhileFlag_g = 0; // asynchronous Teachvorgang
                    // Prüfung, ob Parameter-/GarsaZa-safety-Parameter verändert wurden
                    if (!bParameterWurdenVeraendertOhneZuSchreiben_g)
                    {
                        // ist noch eine Kommunikation mit Geräten aktiv
                        if (myCommunication_g != null)
                        {
                            // ist der Wandler temporär nicht bereit (BIT 2 ist gesetzt)
                            int[] tempSub_ai = null;
                            try
                            {
                                // An exception from the substatus read is handled like a null
                                // result and reported as a status-read error.
                                tempSub_ai = myCommunication_g.GetSubstatus(addr_i);
                            }
                            catch
                            {
                                tempSub_ai = null;
                            }

                            if (tempSub_ai == null)
                            {
                                Error.ShowError(s32language_g, -1, Error.COUD_NOT_READ_STATUS_C, this, "Error"); // 27 => Fehler bei Kommunikation...Unterstatus
                            }
                            else
                            {
                                // Bit 2 of the first substatus entry blocks the release. For
                                // example, 0x04 or 0x06 show the write-data message, while 0x03
                                // passes.
                                if ((tempSub_ai[0] & (1 << 2)) == (1 << 2))
                                {
                                    Error.ShowError(s32language_g, -1, Error.NO_PARAMETERS_IN_DEVICE_C, this, getText(s32language_g,textIndex.WandlerdatenSchreiben)); // 28 => wandler hat daten in den flash zu schreiben
                                }
                                else
                                {
                                    s32ChangeCheckboxTeach_g = false;
                                    s32ChangeCheckboxF0_g = false;
                                    s32ChangeCheckboxSchutzfeld_g = false;
                                    FreigabeTeachInCheckBox.Checked = false;
                                    FreigabeF0CheckBox.Checked = false;
                                    FreigabeSchutzfeldueberpruefungCheckBox.Checked = false;

                                    int tempPreparation_s32 = -1;
                                    // Without teach-in, the preparation counts as successful and
                                    // the sequence goes straight to the field check.
                                    if (bWithTeachIn_i == true)
                                    {
                                        tempPreparation_s32 = myCommunication_g.TeachDevice(addr_i);
                                    }
                                    else
                                    {
                                        tempPreparation_s32 = 0;
                                    }
                                    if (tempPreparation_s32 == 0)
                                    {
                                        // Teach-in and F0 are ticked together as soon as
                                        // preparation returns 0.
                                        s32ChangeCheckboxTeach_g = true;
                                        FreigabeTeachInCheckBox.Checked = true;
                                        s32ChangeCheckboxF0_g = true;
                                        FreigabeF0CheckBox.Checked = true;

                                        // check if Schutzfeld is free 
                                        lblInitRelease.Visible = false;
                                        // A nonzero result from the field check leaves its
                                        // checkbox unticked and the acknowledge button disabled,
                                        // and no message is shown here.
                                        if (Schutzfeldueberpruefung(addr_i) == 0)
                                        {
                                            s32ChangeCheckboxSchutzfeld_g = true;
                                            FreigabeSchutzfeldueberpruefungCheckBox.Checked = true;
                                            FreigabeQuittierenButton.Enabled = true;
                                            // return
                                            s32FunctionReturnValue = 0;
                                        }
                                    }
                                    else
                                    {
                                        Error.ShowError(s32language_g, -1, Error.COULD_NOT_TEACH_C, this, "Error"); // 7 => Fehler bei Teachen
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Error.ShowError(s32language_g, -1, Error.WRITE_BEFORE_C, this,getText(s32language_g, textIndex.WandlerdatenSchreiben));//11: It is necessary te write the sensor parameters into the sensor first! 
                    }
                }
                // When the flag is 7, the start button is not re-enabled by this line.
                if (s32BreakupWhileFlag_g != 7)
                    SchutzfeldStartGlobal_Button.Enabled = true;//7: the main thread is waiting for Freigabe given via command line
                // Resetting the flag to 1 lets the next click run the sequence again.
                s32BreakupWhileFlag_g = 1;
                EnableAllButtonsWhileFreigabe();
                // Focus moves to the acknowledge button only when the field check succeeded,
                // because only that path enables it.
                if (FreigabeQuittierenButton.Enabled)
                    FreigabeQuittierenButton.Focus();
            }
            catch
            {

            }
            finally
            {
                // The init label is hidden on every exit, including after a swallowed exception.
                // The return value then reflects how far the sequence got before the exception.
                lblInitRelease.Visible = false;
            }
            return s32FunctionReturnValue;
        }
        #endregion
    }
}

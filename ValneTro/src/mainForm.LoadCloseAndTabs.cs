/*
 * Validates a device parameter array and returns a numeric code, restores and saves the window
 * geometry through the application settings, and controls the main tab strip. The plausibility
 * check runs a fixed chain of range and cross-field tests over the array and reports only the
 * first failure. On the tab strip, owner-draw handlers paint each header black or gray, and
 * tabControl1_Selecting enforces the same rules that the colors show: the login redirect, the
 * expert and multisensor flags, and writing pending parameters before diagnostics. Both read the
 * shared fields globalLevel_g, showExpertMode, showMultisensorik and the tab index fields.
 * tabControl1_SelectedIndexChanged then resets the release tab or fetches one echo for
 * diagnostics, and the SizeChanged handlers stack each tab's three group boxes over the available
 * height.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Resources;
using ValneTro.Properties;
using System.Management;

namespace ValneTro
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Diese Funktion überprüft, ob die Parameter sinnvoll gesetzt sind und ist entscheidend für den Meldungscode "30-80", der auf dem Display angezeigt wird.
        /// Es wird lediglich überprüft ob Werte außerhalb der Wertebereiche liegen und dies wird rot auf dem Display angezeigt.
        /// </summary>
        /// <param name="s32ParametersToCheck_i">Integer array mit allen Parametern, die überprüft werden sollen, Schreibreihenfolge</param>
        /// <param name="s32AddrOfDevice">Addresse des Gerätes</param>
        /// <param name="s32kindOfValneTro_i">Art des Gerätes</param>
        /// <returns>Ist die Plausibilität gegeben, so wird eine 0 zurückgegeben. Ist die Plausibilität nicht gegeben, so wird ein Fehlercode zurückgegeben.</returns>
        public static int checkParametersForPlausibility
            (
                Int32[] s32ParametersToCheck_i,
                Int32 s32AddrOfDevice,
                Int32 s32kindOfValneTro_i
            )
        {
            // -1 means no check has failed yet, and every later block runs only while the value is
            // still -1. The first failing test therefore fixes the returned code, and a clean pass
            // is turned into 0 at the end. Indices 11 to 15, 29 to 31, 45 to 47, 52 and 53 are
            // never read. The array needs at least 64 entries, because index 63 is read once all
            // earlier tests pass.
            Int32 s32Backreturn_l = -1;
            // Any exception in the chain, such as a null array or one shorter than the index being
            // read, skips the remaining tests and ends in the catch block with code 11.
            try
            {
                /* Adresse1_WEins ist nicht plausibel*/
                if (s32ParametersToCheck_i[0] < 1 || s32ParametersToCheck_i[0] > 254)
                {
                    // Indices 0, 1 and 2 all report code 30, so the returned code does not say
                    // which of the three addresses is outside 1 to 254.
                    s32Backreturn_l = 30;
                }
                /*Adresse1_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[1] < 1 || s32ParametersToCheck_i[1] > 254)
                    {
                        s32Backreturn_l = 30;
                    }
                }
                /*Adresse2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[2] < 1 || s32ParametersToCheck_i[2] > 254)
                    {
                        s32Backreturn_l = 30;
                    }
                }
                /*variable Standardgröße (1 m/2m) ist nicht plausibel (WEins)*/
                if (s32Backreturn_l == -1)
                {
                    // Only 1 or 2 are accepted here. The later consistency checks tie this value
                    // to index 16: 1 is required when index 16 is at most 200, and 2 when it is
                    // above 200.
                    if (s32ParametersToCheck_i[3] != 1 && s32ParametersToCheck_i[3] != 2)
                    {
                        s32Backreturn_l = 31;
                    }
                }
                /*variable Standardgröße (1 m/2m) ist nicht plausibel (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    // Unlike index 3, this also accepts 129 and 130, which are 1 and 2 plus 128.
                    // The WZwei consistency checks further down treat 129 like 1 and 130 like 2.
                    if (s32ParametersToCheck_i[4] != 1 && s32ParametersToCheck_i[4] != 2 && s32ParametersToCheck_i[4] != 129 && s32ParametersToCheck_i[4] != 130)
                    {
                        s32Backreturn_l = 32;
                    }
                }
                /*variable Standardgröße (mit o. ohne Sollwert) ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[5] != 1 && s32ParametersToCheck_i[5] != 2)
                    {
                        s32Backreturn_l = 33;
                    }
                }
                /*Piezowarnung ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Only the exact value 255 passes. The failure code 10 lies outside the 30 to
                    // 80 band of the other codes.
                    if (s32ParametersToCheck_i[6] != 255)
                    {
                        s32Backreturn_l = 10;
                    }
                }
                /*Ausgangstesttakt ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[7] != 1 && s32ParametersToCheck_i[7] != 2)
                    {
                        s32Backreturn_l = 35;
                    }
                }
                /*Temperaturkompensation Konstante ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // 254 is accepted as a value of its own, and every other value must lie in 1
                    // to 250. So 251, 252, 253 and 255 fail with 36, while 254 passes.
                    if (s32ParametersToCheck_i[8] != 254)
                    {
                        if (s32ParametersToCheck_i[8] < 1 || s32ParametersToCheck_i[8] > 250)
                        {
                            s32Backreturn_l = 36;
                        }
                    }
                }
                /*Temperaturkompensation, NTC in GarsaZa-Safety/ NTC extern ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[9] != 1 && s32ParametersToCheck_i[9] != 2)
                    {
                        s32Backreturn_l = 37;
                    }
                }
                /*Datenmodus ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[10] != 1 && s32ParametersToCheck_i[10] != 2)
                    {
                        s32Backreturn_l = 38;
                    }
                }
                /*Standardgröße1_WEins ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // This is only the range test. Index 16 is checked again later against index 3
                    // and index 17, and those checks reuse codes 39 and 40.
                    if (s32ParametersToCheck_i[16] < 15 || s32ParametersToCheck_i[16] > 250)
                    {
                        s32Backreturn_l = 39;
                    }
                }
                /*Standardgröße2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[17] < 15 || s32ParametersToCheck_i[17] > 250)
                    {
                        s32Backreturn_l = 40;
                    }
                }
                /*HystereseConst_WEins ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Two bands are accepted: 1 to 25, and 129 to 153, which is the same band plus
                    // 128. Example: 26 fails both tests and gives 41, while 130 passes. Both bands
                    // are later bounded again by indices 16 and 17.
                    if (s32ParametersToCheck_i[18] < 1 || s32ParametersToCheck_i[18] > 25)
                    {
                        if (s32ParametersToCheck_i[18] < 129 || s32ParametersToCheck_i[18] > 153)
                        {
                            s32Backreturn_l = 41;
                        }
                    }
                }
                /*Kontaktadr_WEins ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Indices 19 and 20 use the same range of 1 to 10 but report separate codes,
                    // 42 and 43.
                    if (s32ParametersToCheck_i[19] < 1 || s32ParametersToCheck_i[19] > 10)
                    {
                        s32Backreturn_l = 42;
                    }
                }
                /*Der Kontakt ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[20] < 1 || s32ParametersToCheck_i[20] > 10)
                    {
                        s32Backreturn_l = 43;
                    }
                }
                /*Impulsdauer_FreigabeW1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[21] < 1 || s32ParametersToCheck_i[21] > 100)
                    {
                        s32Backreturn_l = 44;
                    }
                }
                /*SchutzfDistErhoehSchw_WEins ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // The upper bound is not a constant but the current value of index 17.
                    // Example: with index 17 at 100, a value of 120 here gives 45, and 15 to 100
                    // passes.
                    if (s32ParametersToCheck_i[22] < 15 || s32ParametersToCheck_i[22] > s32ParametersToCheck_i[17])
                    {
                        s32Backreturn_l = 45;
                    }
                }
                /*Sensormodus_WEins_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Code 14, like code 10, lies outside the 30 to 80 band. The same code 14 is
                    // returned for index 39, so the two cannot be told apart by the code.
                    if (s32ParametersToCheck_i[23] != 255)
                    {
                        s32Backreturn_l = 14;
                    }
                }
                /*Threshold_WarningW1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // This set accepts 3 to 20. The WZwei counterpart at index 40 accepts 3 to
                    // 100.
                    if (s32ParametersToCheck_i[24] < 3 || s32ParametersToCheck_i[24] > 20)
                    {
                        s32Backreturn_l = 47;
                    }
                }
                /*Threshold_ZeitSoftW1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[25] < 10 || s32ParametersToCheck_i[25] > 100)
                    {
                        s32Backreturn_l = 48;
                    }
                }
                /*DigitalRedEdge ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Only the exact value 1 is accepted, and the WZwei counterpart at index 42
                    // has the same rule.
                    if (s32ParametersToCheck_i[26] != 1)
                    {
                        s32Backreturn_l = 49;
                    }
                }
                /*Echokanal ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Channel values run from 1 to 4 and direction values from 1 to 2, with the
                    // same limits for the WZwei pair at indices 43 and 44.
                    if (s32ParametersToCheck_i[27] < 1 || s32ParametersToCheck_i[27] > 4)
                    {
                        s32Backreturn_l = 50;
                    }
                }
                /*Echorichtung ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[28] < 1 || s32ParametersToCheck_i[28] > 2)
                    {
                        s32Backreturn_l = 51;
                    }
                }
                /*Standardgröße1_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // This range test for the WZwei first size mirrors index 16. Its link to index
                    // 4 and index 33 is checked further down with codes 52 and 53.
                    if (s32ParametersToCheck_i[32] < 15 || s32ParametersToCheck_i[32] > 250)
                    {
                        s32Backreturn_l = 52;
                    }
                }
                /*Standardgröße2 ist nicht plausibel  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[33] < 15 || s32ParametersToCheck_i[33] > 250)
                    {
                        s32Backreturn_l = 53;
                    }
                }
                /*HystereseConst_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // The same two bands as index 18 apply here, 1 to 25 and 129 to 153, and any
                    // other value gives 54.
                    if (s32ParametersToCheck_i[34] < 1 || s32ParametersToCheck_i[34] > 25)
                    {
                        if (s32ParametersToCheck_i[34] < 129 || s32ParametersToCheck_i[34] > 153)
                        {
                            s32Backreturn_l = 54;
                        }
                    }
                }
                /*Kontaktadr_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[35] < 1 || s32ParametersToCheck_i[35] > 10)
                    {
                        s32Backreturn_l = 55;
                    }
                }
                /*Der Kontakt ist nicht plausibel  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[36] < 1 || s32ParametersToCheck_i[36] > 10)
                    {
                        s32Backreturn_l = 56;
                    }
                }
                /*Impulsdauer_FreigabeW2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[37] < 1 || s32ParametersToCheck_i[37] > 100)
                    {
                        s32Backreturn_l = 57;
                    }
                }
                /*SchutzfDistErhoehSchw_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // As for index 22, the upper bound comes from the array, here index 33.
                    // Example: with index 33 at 80, a value of 90 gives 58.
                    if (s32ParametersToCheck_i[38] < 15 || s32ParametersToCheck_i[38] > s32ParametersToCheck_i[33])
                    {
                        s32Backreturn_l = 58;
                    }
                }
                /*Sensormodus_WEins_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[39] != 255)
                    {
                        s32Backreturn_l = 14;
                    }
                }
                /*Threshold_WarningW2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // The upper limit here is 100, while index 24 stops at 20.
                    if (s32ParametersToCheck_i[40] < 3 || s32ParametersToCheck_i[40] > 100)
                    {
                        s32Backreturn_l = 60;
                    }
                }
                /*Threshold_ZeitSoftW2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[41] < 10 || s32ParametersToCheck_i[41] > 100)
                    {
                        s32Backreturn_l = 61;
                    }
                }
                /*DigitalRedEdge ist nicht plausibel  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[42] != 1)
                    {
                        s32Backreturn_l = 62;
                    }
                }
                /*Echokanal ist nicht plausibel  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[43] < 1 || s32ParametersToCheck_i[43] > 4)
                    {
                        s32Backreturn_l = 63;
                    }
                }
                /*Echorichtung ist nicht plausibel  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[44] < 1 || s32ParametersToCheck_i[44] > 2)
                    {
                        s32Backreturn_l = 64;
                    }
                }
                /*HystereseMode_WEins ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Six discrete values pass: 1, 2, 3 and the same three plus 128 (129, 130,
                    // 131). Any value in between, such as 4 or 128, gives 65.
                    if (s32ParametersToCheck_i[48] != 1 && s32ParametersToCheck_i[48] != 2 && s32ParametersToCheck_i[48] != 3 && s32ParametersToCheck_i[48] != 129 && s32ParametersToCheck_i[48] != 130 && s32ParametersToCheck_i[48] != 131)
                    {
                        s32Backreturn_l = 65;
                    }
                }
                /*Applicationmode ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // The lower bound is held in a local variable, so the accepted range is 2 to
                    // 82 inclusive.
                    int s32testVariable = 2;
                    if (s32ParametersToCheck_i[49] < s32testVariable || s32ParametersToCheck_i[49] > 82)
                    {
                        s32Backreturn_l = 66;
                    }
                }
                /*WorkingMode ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[50] < 1 || s32ParametersToCheck_i[50] > 2)
                    {
                        s32Backreturn_l = 67;
                    }
                }
                /*HystereseMode_WZwei ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // The accepted set depends on the device kind. Kind 2 allows only 1 to 3, and
                    // every other kind value allows only 129 to 131. Example: a value of 1 passes
                    // for kind 2 but gives 68 for kind 3.
                    if (s32kindOfValneTro_i == 2) //Single Echo
                    {
                        if (s32ParametersToCheck_i[51] != 1 && s32ParametersToCheck_i[51] != 2 && s32ParametersToCheck_i[51] != 3)
                        {
                            s32Backreturn_l = 68;
                        }
                    }
                    else //Dual Echo oder Multitracking
                    {
                        if (s32ParametersToCheck_i[51] != 129 && s32ParametersToCheck_i[51] != 130 && s32ParametersToCheck_i[51] != 131)
                        {
                            s32Backreturn_l = 68;
                        }
                    }
                }
                /*EngHyst1MinEarlyShutOff1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    // Indices 54 to 59 are held to the byte range 0 to 255 and all share code 71.
                    // Indices 60 to 63 share code 72, so the code names the group but not the
                    // entry.
                    if (s32ParametersToCheck_i[54] < 0 || s32ParametersToCheck_i[54] > 255)
                    {
                        s32Backreturn_l = 71;
                    }
                }
                /*EngHyst2MinEarlyShutOff1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[55] < 0 || s32ParametersToCheck_i[55] > 255)
                    {
                        s32Backreturn_l = 71;
                    }
                }
                /*EngHyst3MinEarlyShutOff1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[56] < 0 || s32ParametersToCheck_i[56] > 255)
                    {
                        s32Backreturn_l = 71;
                    }
                }
                /*EngHyst4MinEarlyShutOff1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[57] < 0 || s32ParametersToCheck_i[57] > 255)
                    {
                        s32Backreturn_l = 71;
                    }
                }
                /*EngHyst5MinEarlyShutOff1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[58] < 0 || s32ParametersToCheck_i[58] > 255)
                    {
                        s32Backreturn_l = 71;
                    }
                }
                /*EngHyst6MinEarlyShutOff1 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[59] < 0 || s32ParametersToCheck_i[59] > 255)
                    {
                        s32Backreturn_l = 71;
                    }
                }
                /*EngHyst1MinEarlyShutOff2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[60] < 0 || s32ParametersToCheck_i[60] > 255)
                    {
                        s32Backreturn_l = 72;
                    }
                }
                /*EngHyst2MinEarlyShutOff2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[61] < 0 || s32ParametersToCheck_i[61] > 255)
                    {
                        s32Backreturn_l = 72;
                    }
                }
                /*EngHyst3MinEarlyShutOff2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[62] < 0 || s32ParametersToCheck_i[62] > 255)
                    {
                        s32Backreturn_l = 72;
                    }
                }
                /*EngHyst4MinEarlyShutOff2 ist nicht plausibel*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[63] < 0 || s32ParametersToCheck_i[63] > 255)
                    {
                        s32Backreturn_l = 72;
                    }
                }
                /*Standardgröße muss bei variabel große1 > variabel größe2 überprueft werden.*/
                if (s32Backreturn_l == -1)
                {
                    // This test and the next one together fix index 3 from index 16. Above 200,
                    // index 3 must be 2, and at 200 or below it must be 1. Example: index 16 = 150
                    // with index 3 = 2 gives 39, and 220 with index 3 = 1 also gives 39.
                    if (s32ParametersToCheck_i[16] > 200 && s32ParametersToCheck_i[3] != 2)
                    {
                        s32Backreturn_l = 39;
                    }
                }
                /*Standardgröße muss bei fester größe1 < fester größe2 überprueft werden.*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[16] <= 200 && s32ParametersToCheck_i[3] != 1)
                    {
                        s32Backreturn_l = 39;
                    }
                }
                /*Standardgröße2 darf die die größe1 nie Unterschreiten.  (WEins)*/
                if (s32Backreturn_l == -1)
                {
                    // Index 17 may equal index 16 but not be smaller. Both already passed the 15
                    // to 250 range, so only their order is tested here.
                    if (s32ParametersToCheck_i[17] < s32ParametersToCheck_i[16])
                    {
                        s32Backreturn_l = 40;
                    }
                }
                /*HystereseConst muss mit Standardgröße1 und Standardgröße2 Überprüft werden.*/
                if (s32Backreturn_l == -1)
                {
                    // In the plain band the hysteresis may not exceed a tenth of index 16 (integer
                    // division) nor the gap between indices 17 and 16. Both tests run and both set
                    // 41. Example: 16 = 120, 17 = 130, 18 = 12 gives a first limit of 12, which is
                    // met, and a gap of 10, which fails, so the result is 41.
                    if (s32ParametersToCheck_i[18] <= 25)
                    {
                        if (s32ParametersToCheck_i[18] > s32ParametersToCheck_i[16] / 10)
                        {
                            s32Backreturn_l = 41;
                        }
                        int s32TMP_l = s32ParametersToCheck_i[17] - s32ParametersToCheck_i[16];
                        if (s32ParametersToCheck_i[18] > s32TMP_l)
                        {
                            s32Backreturn_l = 41;
                        }
                    }
                    else if (s32ParametersToCheck_i[18] != 129)
                    {
                        if (s32ParametersToCheck_i[18] > (128 + s32ParametersToCheck_i[16] / 10))
                        {
                            s32Backreturn_l = 41;
                        }
                        int s32TMP_l = s32ParametersToCheck_i[17] - s32ParametersToCheck_i[16];
                        if (s32ParametersToCheck_i[18] > (128 + s32TMP_l))
                        {
                            s32Backreturn_l = 41;
                        }
                    }
                }

                /*Standardgröße muss bei variabel große1 > variabel größe2 überprueft werden.  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    // This is the WZwei version of the mode check. Above 200, index 4 must be 2 or
                    // 130, and at 200 or below it must be 1 or 129. Both cases report 52.
                    if (s32ParametersToCheck_i[32] > 200 && s32ParametersToCheck_i[4] != 2 && s32ParametersToCheck_i[4] != 130)
                    {
                        s32Backreturn_l = 52;
                    }
                }
                /*Standardgröße muss bei fester größe1 < fester größe2 überprueft werden.  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[32] <= 200 && s32ParametersToCheck_i[4] != 1 && s32ParametersToCheck_i[4] != 129)
                    {
                        s32Backreturn_l = 52;
                    }
                }
                /*Standardgröße2 darf die die größe1 nie Unterschreiten.  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    if (s32ParametersToCheck_i[33] < s32ParametersToCheck_i[32])
                    {
                        s32Backreturn_l = 53;
                    }
                }
                /*HystereseConst muss mit Standardgröße1 und Standardgröße2 Überprüft werden.  (WZwei)*/
                if (s32Backreturn_l == -1)
                {
                    // The WZwei hysteresis index 34 is held to the same limits, derived from
                    // indices 32 and 33. It reports 54 and also lets 129 skip the test.
                    if (s32ParametersToCheck_i[34] <= 25)
                    {
                        if (s32ParametersToCheck_i[34] > s32ParametersToCheck_i[32] / 10)
                        {
                            s32Backreturn_l = 54;
                        }

                        int s32TMP_l = s32ParametersToCheck_i[33] - s32ParametersToCheck_i[32];
                        if (s32ParametersToCheck_i[34] > s32TMP_l)
                        {
                            s32Backreturn_l = 54;
                        }
                    }
                    else if (s32ParametersToCheck_i[34] != 129)
                    {
                        if (s32ParametersToCheck_i[34] > (128 + s32ParametersToCheck_i[32] / 10))
                        {
                            s32Backreturn_l = 54;
                        }
                        int s32TMP_l = s32ParametersToCheck_i[33] - s32ParametersToCheck_i[32];
                        if (s32ParametersToCheck_i[34] > (128 + s32TMP_l))
                        {
                            s32Backreturn_l = 54;
                        }
                    }

                }
                /*Checken bei einer Addresse außerhalb von 255 und 223 und bei Datenmodus 2*/
                if (s32Backreturn_l == -1)
                {
                    // Data mode 2 is allowed only when the device address passed in is 255 or 223.
                    // Otherwise the method reports 38, the same code as a data mode outside 1 and
                    // 2.
                    if (s32ParametersToCheck_i[10] == 2 && s32AddrOfDevice != 255 && s32AddrOfDevice != 223)
                    {
                        s32Backreturn_l = 38;
                    }
                }
                // Reached with -1 only when every test above passed, and that result becomes the
                // success code 0.
                if (s32Backreturn_l == -1)
                {
                    s32Backreturn_l = 0;
                }
            }
            catch
            {
                // The catch block catches every exception type, so a bad array never propagates to
                // the caller. Code 11 lies outside the 30 to 80 band.
                s32Backreturn_l = 11;
            }

            return s32Backreturn_l;
        }

        /// <summary>
        /// Restores size, position and window state from the values that closeMainForm saves. An
        /// exception in any step skips all later steps, including hiding frameWandlerTest.
        /// </summary>
        private void mainForm_Load(Object sender, EventArgs e)
        {
            /* can throw exceptions -> silent catch block needed */
            try
            {
                // A saved size of 0 by 0 means no size has been stored yet, and then the designer
                // size stays in place.
                if (Settings.Default.frmSize.Height == 0 && Settings.Default.frmSize.Width == 0)
                    Size = Size;
                else
                    Size = Settings.Default.frmSize;
                // Only the saved top-left point is tested against the working areas of the
                // connected screens. Example: a position saved on a monitor that is no longer
                // attached matches no screen, so the form is centered instead.
                if (Screen.AllScreens.Any(screen => screen.WorkingArea.Contains(Settings.Default.frmLoc)))
                    Location = Settings.Default.frmLoc;
                else
                    CenterToScreen();
                // A saved minimized state is not applied, so the form opens in its default state
                // rather than minimized. Normal and maximized states are restored.
                if (Settings.Default.frmState != FormWindowState.Minimized)
                    WindowState = Settings.Default.frmState;

                frameWandlerTest.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Master and slave forms close differently. Only a non-slave form saves its geometry and
        /// tears down the communication object, and a slave form stops the echo instead.
        /// </summary>
        private void closeMainForm(object sender, FormClosingEventArgs e)
        {
            /* if this is a slave form don't save properties or stream settings to disk*/
            if (!bIsThisSlaveForm)
            {
                /* can throw exceptions -> silent catch block needed */
                try
                {
                    ValneTro.Properties.Settings.Default.frmState = this.WindowState;
                    // When the form is maximized or minimized, RestoreBounds is saved, so the
                    // stored size and location are those of the normal window. On the next start,
                    // mainForm_Load reapplies them along with a maximized state.
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        ValneTro.Properties.Settings.Default.frmSize = this.Size;
                        ValneTro.Properties.Settings.Default.frmLoc = this.Location;
                    }
                    else
                    {
                        ValneTro.Properties.Settings.Default.frmSize = this.RestoreBounds.Size;
                        ValneTro.Properties.Settings.Default.frmLoc = this.RestoreBounds.Location;
                    }
                    // saveProperties runs on a new thread that is started and not waited for,
                    // while the form goes on closing.
                    Thread tSaveIPandprotocol = new Thread(saveProperties);
                    tSaveIPandprotocol.Start();
                }
                catch { }
                // This teardown is outside the try block, so an exception from Destroy is not
                // swallowed as the settings errors are.
                if (myCommunication_g != null)
                {
                    myCommunication_g.Destroy();
                }
            }
            else
            {
                StopEcho();
            }
            // Set in both branches, after either the master or the slave path has finished.
            s32BreakupWhileFlag_g = 1;
        }

        /// <summary>
        /// Callback für GrenzenWEinsSichtbarMenue
        /// aktuell erscheint hier nur der Hinweis, dass die Funktion noch nicht implementiert ist.
        /// </summary>
        /// <param name="sender">Object, das wir verändern</param>
        /// <param name="e">Event, welches wir behandeln</param>
        private void GrenzenWEinsSichtbarMenue_Click(object sender, EventArgs e)
        {
            notImplementedMessage();
        }

        /// <summary>
        /// Callback für GrenzenWZweiSichtbarMenue
        /// aktuell erscheint hier nur der Hinweis, dass die Funktion noch nicht implementiert ist.
        /// </summary>
        /// <param name="sender">Object, das wir verändern</param>
        /// <param name="e">Event, welches wir behandeln</param>
        private void GrenzenWZweiSichtbarMenue_Click( object sender, EventArgs e )
        {
            notImplementedMessage();
        }

        /// <summary>
        /// Callback für hilfeToolStripMenuItem
        /// aktuell erscheint hier nur der Hinweis, dass die Funktion noch nicht implementiert ist.
        /// </summary>
        /// <param name="sender">Object, das wir verändern</param>
        /// <param name="e">Event, welches wir behandeln</param>
        private void hilfeToolStripMenuItem_Click( object sender, EventArgs e )
        {
            notImplementedMessage();
        }

        /// <summary>
        /// Owner-draw handler for the tab headers. It paints the control background and centers the
        /// caption using its measured size. Example: a 100-pixel-wide header with a 60-pixel
        /// caption draws at Left + 20, one pixel below vertical center. Black marks a tab that
        /// tabControl1_Selecting will let through, and gray one it will refuse.
        /// </summary>
        private void tabControl1_DrawItem( object sender, DrawItemEventArgs e )
        {
            e.Graphics.FillRectangle( new SolidBrush( SystemColors.Control ), e.Bounds );
            SizeF stringLength = e.Graphics.MeasureString( tabControl1.TabPages[e.Index].Text, e.Font );

            // Before login only the login tab is drawn black, which matches the redirect in
            // tabControl1_Selecting.
            if( globalLevel_g == -1 )
            {
                if( e.Index == s32TabIndexAnmelden )
                {
                    e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black,
                                                       e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                       e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                }
                else
                {
                    e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Gray,	/* gesperrte Tabs sind grau und nicht selectierbar		*/
                                                       e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                       e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                }
            }
            else
            {
                // After login the expert tab is black only while showExpertMode is set.
                if( e.Index == s32TabIndexExpert )
                {
                    if( showExpertMode )
                    {
                        e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black,
                                                           e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                           e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                    }
                    else
                    {
                        e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Gray,
                                                            e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                            e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                    }
                }
                else if( e.Index == s32TabIndexMultisensorik )
                {
                    // The multisensor tab is black only while showMultisensorik is set, and every
                    // tab other than expert and multisensor is black.
                    if( showMultisensorik )
                    {
                        if( showMultisensorik )
                        {
                            e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black,
                                                               e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                               e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                        }
                        else
                        {
                            e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Gray,
                                                                e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                                e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Gray,
                                                            e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                            e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                    }
                }
                else
                {
                    e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black,
                                                        e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                        e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
                }
            }
        }

        /// <summary>
        /// Alternative header painter in which only the diagnosis tab is shown as available.
        /// Besides painting, it also moves the selection back to the diagnosis tab whenever a
        /// header is redrawn, so no other tab stays selected while this handler draws the strip.
        /// </summary>
        private void tabControl1_DrawItemWhileEcho( object sender, DrawItemEventArgs e )
        {
            e.Graphics.FillRectangle( new SolidBrush( SystemColors.Control ), e.Bounds );
            SizeF stringLength = e.Graphics.MeasureString( tabControl1.TabPages[e.Index].Text, e.Font );

            // Centering works the same way as in tabControl1_DrawItem, and only the color choice
            // differs.
            if( e.Index == s32TabIndexDiagnose )		/* Diagnose ist garantiert freigeschaltet, daher schwarz	*/
            {
                e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black,
                                                            e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                            e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
            }
            else
            {
                e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Gray,		/* alle Tabs sind grau und das der Option "Freigabe" auch	*/
                                                            e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                            e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
            }

            // Mono invalidates the tab again on setting the same index, which repaints endlessly.
            if( tabControl1.SelectedIndex != s32TabIndexDiagnose )
                tabControl1.SelectedIndex = s32TabIndexDiagnose;
        }

        /// <summary>
        /// Counterpart of tabControl1_DrawItemWhileEcho for the release tab. That tab is the only
        /// one drawn black, and each repaint returns the selection to it.
        /// </summary>
        private void tabControl1_DrawItemWhileFreigabe( object sender, DrawItemEventArgs e )
        {
            e.Graphics.FillRectangle( new SolidBrush( SystemColors.Control ), e.Bounds );
            SizeF stringLength = e.Graphics.MeasureString( tabControl1.TabPages[e.Index].Text, e.Font );

            if( e.Index == s32TabIndexFreigabe )		/* Freigabe ist garantiert freigeschaltet, daher schwarz	*/
            {
                e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Black,
                                                            e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                            e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
            }
            else
            {
                e.Graphics.DrawString( tabControl1.TabPages[e.Index].Text, e.Font, Brushes.Gray,		/* alle Tabs sind grau und das der Option "Diagnose" auch	*/
                                                            e.Bounds.Left + ( e.Bounds.Width - stringLength.Width ) / 2,
                                                            e.Bounds.Top + ( e.Bounds.Height - stringLength.Height ) / 2 + 1 );
            }

            // Mono invalidates the tab again on setting the same index, which repaints endlessly.
            if( tabControl1.SelectedIndex != s32TabIndexFreigabe )
                tabControl1.SelectedIndex = s32TabIndexFreigabe;
        }

        /// <summary>
        /// Gatekeeper for every tab change. Allowed targets are selected here directly and followed
        /// by Refresh so the header colors repaint, while blocked targets are refused through
        /// e.Cancel. The rules match the colors chosen in tabControl1_DrawItem.
        /// </summary>
        private void tabControl1_Selecting( object sender, TabControlCancelEventArgs e )
        {
            // Until login, every selection attempt is redirected to the login tab; the selection
            // of another tab is cancelled (the log-off's own switch to the login tab goes through).
            if( globalLevel_g == -1 )
            {
                // The login tab is selected directly first. Only a request for the login tab
                // itself goes through, and any other target is cancelled.
                tabControl1.SelectedIndex = s32TabIndexAnmelden;
                e.Cancel = e.TabPageIndex != s32TabIndexAnmelden;
                Refresh();
            }
            else
            {
                // The language menu is enabled again on every selection after login. Only the
                // protocol tab disables it.
                spracheAendernToolStripMenuItem.Enabled = true;
                if( e.TabPageIndex == s32TabIndexExpert )		// Experteneinstellungen?
                {
                    if( showExpertMode )
                    {
                        // When the NTC option is selected, the NTC label's click handler runs with
                        // a placeholder sender before the expert tab opens.
                        if( ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked )
                        {
                            ExpertenWEinsWZweiNTC_Label_Click( new object(), new EventArgs() );
                        }
                        tabControl1.SelectedIndex = e.TabPageIndex;
                        Refresh();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if( e.TabPageIndex == s32TabIndexMultisensorik )		// Multisensorik?
                {
                    if( showMultisensorik )
                    {
                        if( showMultisensorik )		// If the controller type is permitted to multisensor?
                        {
                            tabControl1.SelectedIndex = e.TabPageIndex;
                            Refresh();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if( e.TabPageIndex == s32TabIndexDiagnose )
                {
                    /* check for changed parameters here, 'cause to draw DiagnoseTab the current parameters are needed */
                    if( bParameterWurdenVeraendertOhneZuSchreiben_g )
                    {
                        // Unwritten parameter changes are announced in a dialog, and a write to
                        // the device follows. The dialog's result is not read, so the write is
                        // attempted however the box is closed.
                        GarririxMessageBox Msg_Box = new GarririxMessageBox(
                            getText( s32language_g, textIndex.ParameterSchreibenVorDiagnose ),
                            getText( s32language_g, textIndex.GarririxValneTro ) );
                        Msg_Box.ShowDialog( this );
                        // The diagnosis tab opens only if the write succeeds. On failure the
                        // change is cancelled and the current tab stays selected.
                        if( WriteParametersToDevice() )
                        {
                            // The temperature label is refreshed before the switch in both paths,
                            // so the diagnosis tab shows the current compensation setting.
                            updateDiagnosticsTemperatureLabel();
                            tabControl1.SelectedIndex = e.TabPageIndex;
                            Refresh();
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        updateDiagnosticsTemperatureLabel();
                        tabControl1.SelectedIndex = e.TabPageIndex;
                        Refresh();
                    }
                }
                else if( e.TabPageIndex == s32TabIndexProtokoll )
                {
                    // The protocol tab is the only target that disables the language menu, and the
                    // next selection of another tab enables it again.
                    spracheAendernToolStripMenuItem.Enabled = false;
                    tabControl1.SelectedIndex = e.TabPageIndex;
                    Refresh();
                }
                else
                {
                    tabControl1.SelectedIndex = e.TabPageIndex;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Shows one of three temperature sources on the diagnosis tab. The else branch covers the
        /// NTC option and any state where neither of the other two radio buttons is checked.
        /// </summary>
        private void updateDiagnosticsTemperatureLabel()
        {
            if( ExpertenWEinsWZweiTempKompKonst18_RadioButton.Checked )
            {
                DiagnoseWEinsWZweiTempLabel.Text = ExpertenWEinsWZweiTempKompKonst18_RadioButton.Text;
            }
            else if( ExpertenWEinsWZweiTempKompEingabe_RadioButton.Checked )
            {
                // The text of the manual entry field is shown as typed, followed by the text of
                // its unit label.
                DiagnoseWEinsWZweiTempLabel.Text = ExpertenWEinsWZweiTempKompensationEingabefeld.Text + " " + ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2UnitLabel.Text;
            }
            else
            {
                DiagnoseWEinsWZweiTempLabel.Text = "NTC: " + getNTCTemperatureString();
            }
        }

        /// <summary>
        /// Runs after tabControl1_Selecting has let a change through. It resets the release tab to
        /// its starting state, or fetches one echo when the diagnosis tab is entered.
        /// </summary>
        private void tabControl1_SelectedIndexChanged( object sender, EventArgs e )
        {
            if( tabControl1.SelectedIndex == s32TabIndexFreigabe )
            {
                /* Freigabe-Tab immer im Ausgangszustand anzeigen */
                s32ChangeCheckboxTeach_g = false;
                s32ChangeCheckboxF0_g = false;
                s32ChangeCheckboxSchutzfeld_g = false;
                FreigabeTeachInCheckBox.Checked = false;
                FreigabeF0CheckBox.Checked = false;
                FreigabeSchutzfeldueberpruefungCheckBox.Checked = false;
                // Both progress bars drop to zero and the distance labels show only their unit
                // until a new measurement arrives.
                SchutzfeldWandler1ProgressBar.Value = 0;
                SchutzfeldWandler2ProgressBar.Value = 0;
                FreigabeDistanzLabelWEins.Text = "[cm]";
                FreigabeDistanzLabelWZwei.Text = "[cm]";
                // Only the start button is enabled. Acknowledge and cancel stay off until a run is
                // started.
                FreigabeQuittierenButton.Enabled = false;
                FreigabeAbbrechen_Button.Enabled = false;
                SchutzfeldStartGlobal_Button.Enabled = true;
                FreigabeMeldungLabel.Text = "";
            }
            else if( tabControl1.SelectedIndex == s32TabIndexDiagnose )
            {
                /* beim Wechsel auf Diagnose ein einzelnes Echo holen */
                if( DiagnoseWEinsWZweiEinzelechoButton.Enabled && myCommunication_g != null && myCommunication_g.s32BreakupWhileFlag_g != 0 )
                {
                    Focus();
                    // The communication object's flag is cleared for the duration of the single
                    // echo and then set to 1, whatever nonzero value it held before.
                    myCommunication_g.s32BreakupWhileFlag_g = 0;
                    SingleEcho( DiagnoseWEinsEchoOszCheckBox.Checked, DiagnoseWZweiEchoOszCheckBox.Checked, false );
                    myCommunication_g.s32BreakupWhileFlag_g = 1;
                }
            }
        }

        /// <summary>
        /// Shows a modal box with no owner window. It passes -1 as the language to getText, while
        /// tabControl1_Selecting passes s32language_g.
        /// </summary>
        private void notImplementedMessage()
        {
            GarririxMessageBox Msg_Box = new GarririxMessageBox(
                getText( -1, textIndex.NochNichtImpl ),
                getText( -1, textIndex.GarririxValneTro ) );
            Msg_Box.ShowDialog();
        }

        /// <summary>
        /// Splits the diagnosis tab's height between the two outer group boxes, places the middle
        /// box between them with 3-pixel gaps, and then sizes the chart areas and legends. Example:
        /// tab 600 high and middle box 148 high give each outer box (600 - 148 - 26) / 2 = 213
        /// pixels.
        /// </summary>
        private void Diagnose_SizeChanged( object sender, EventArgs e )
        {
            Size groupBoxSize_l = new Size();
            Point groupBoxLocation_l = new Point();

            groupBoxSize_l.Width = DiagnoseWEinsWZweiGroupBox.Size.Width;
            groupBoxSize_l.Height = ( DiagnoseTabPage.Size.Height - DiagnoseWEinsWZweiGroupBox.Size.Height - 26 ) / 2;
            DiagnoseWEinsGroupBox.Size = groupBoxSize_l;
            DiagnoseWZweiGroupBox.Size = groupBoxSize_l;

            groupBoxLocation_l.X = DiagnoseWEinsGroupBox.Location.X;
            // Stacking order from top to bottom: first group box, the combined box 3 pixels below
            // it, then the second group box 3 pixels below that.
            groupBoxLocation_l.Y = DiagnoseWEinsGroupBox.Location.Y + DiagnoseWEinsGroupBox.Size.Height + 3;
            DiagnoseWEinsWZweiGroupBox.Location = groupBoxLocation_l;
            groupBoxLocation_l.Y = DiagnoseWEinsWZweiGroupBox.Location.Y + DiagnoseWEinsWZweiGroupBox.Size.Height + 3;
            DiagnoseWZweiGroupBox.Location = groupBoxLocation_l;

            /* Anteil der Legende an der Chartbreite in Prozent */
            float f32LegendWidth_l = ( DiagnoseDistanceWEinsGroupBox.Width + 9f ) / groupBoxSize_l.Width;
            f32LegendWidth_l *= 100f;
            float f32ChartAreaWidth_l = 100f - f32LegendWidth_l;

            // Layout is skipped unless the chart share is strictly between 0 and 100. A group box
            // width of zero makes the legend share infinite, and this test rejects it.
            if( f32ChartAreaWidth_l < 100f && f32ChartAreaWidth_l > 0f )
            {
                chart1.ChartAreas[0].Position.Width = f32ChartAreaWidth_l;
                chart2.ChartAreas[0].Position.Width = f32ChartAreaWidth_l;
                chart1.Legends[0].Position.X = chart1.ChartAreas[0].Position.Width - f32LegendWidth_l / 5.5f;
                chart2.Legends[0].Position.X = chart1.ChartAreas[0].Position.Width - f32LegendWidth_l / 5.5f;
                chart1.Legends[0].Position.Width = f32LegendWidth_l;
                chart2.Legends[0].Position.Width = f32LegendWidth_l;

                // With the oscillogram checkbox hidden and the TVG checkbox visible, there are two
                // checkboxes to fit, so the legend gets 47 pixels of height instead of 67. The
                // pixels become a percentage of the chart height; for example 47 over 200 is 23.5.
                if( !DiagnoseWZweiEchoOszCheckBox.Visible && DiagnoseWZweiTVGCheckBox.Visible )
                {
                    chart2.Legends[0].Position.Height = 47f / chart2.Height * 100f;
                    // The checkboxes sit 45 pixels left of the chart's right edge, start at a
                    // twentieth of the chart height (a twenty-fifth in the three-box case) and are
                    // spaced 20 pixels apart.
                    groupBoxLocation_l.X = chart2.Location.X + chart2.Width - 45;
                    groupBoxLocation_l.Y = chart2.Location.Y + chart2.Height / 20;
                    DiagnoseWZweiEchoCheckbox.Location = groupBoxLocation_l;
                    groupBoxLocation_l.Y += 20;
                    DiagnoseWZweiTVGCheckBox.Location = groupBoxLocation_l;
                }
                else
                {
                    chart2.Legends[0].Position.Height = 67f / chart2.Height * 100f;
                    groupBoxLocation_l.X = chart2.Location.X + chart2.Width - 45;
                    groupBoxLocation_l.Y = chart2.Location.Y + chart2.Height / 25;
                    DiagnoseWZweiEchoCheckbox.Location = groupBoxLocation_l;
                    groupBoxLocation_l.Y += 20;
                    DiagnoseWZweiEchoOszCheckBox.Location = groupBoxLocation_l;
                    groupBoxLocation_l.Y += 20;
                    DiagnoseWZweiTVGCheckBox.Location = groupBoxLocation_l;
                }

                // The first chart uses the same two-box and three-box layouts for its own
                // checkboxes.
                if( !DiagnoseWEinsEchoOszCheckBox.Visible && DiagnoseWEinsTVGCheckBox.Visible )
                {
                    chart1.Legends[0].Position.Height = 47f / chart2.Height * 100f;
                    groupBoxLocation_l.X = chart1.Location.X + chart1.Width - 45;
                    groupBoxLocation_l.Y = chart1.Location.Y + chart1.Height / 20;
                    DiagnoseWEinsEchoCheckbox.Location = groupBoxLocation_l;
                    groupBoxLocation_l.Y += 20;
                    DiagnoseWEinsTVGCheckBox.Location = groupBoxLocation_l;
                }
                else
                {
                    chart1.Legends[0].Position.Height = 67f / chart1.Height * 100f;
                    groupBoxLocation_l.X = chart1.Location.X + chart1.Width - 45;
                    groupBoxLocation_l.Y = chart1.Location.Y + chart1.Height / 25;
                    DiagnoseWEinsEchoCheckbox.Location = groupBoxLocation_l;
                    groupBoxLocation_l.Y += 20;
                    DiagnoseWEinsEchoOszCheckBox.Location = groupBoxLocation_l;
                    groupBoxLocation_l.Y += 20;
                    DiagnoseWEinsTVGCheckBox.Location = groupBoxLocation_l;
                }
            }
        }

        /// <summary>
        /// Uses the same stacking as Diagnose_SizeChanged for the standard tab. The two outer boxes
        /// share the height left over after the middle box and 26 pixels, and the boxes are placed
        /// with 3-pixel gaps.
        /// </summary>
        private void Standard_SizeChanged( object sender, EventArgs e )
        {
            Size groupBoxSize_l = new Size();
            Point groupBoxLocation_l = new Point();

            groupBoxSize_l.Width = StandardWEinsWZwei.Size.Width;
            groupBoxSize_l.Height = ( StandardTab.Size.Height - StandardWEinsWZwei.Size.Height - 26 ) / 2;
            StandardWEinsGroupBox.Size = groupBoxSize_l;
            StandardWZweiGroupBox.Size = groupBoxSize_l;

            groupBoxLocation_l.X = StandardWEinsGroupBox.Location.X;
            groupBoxLocation_l.Y = StandardWEinsGroupBox.Location.Y + StandardWEinsGroupBox.Size.Height + 3;
            StandardWEinsWZwei.Location = groupBoxLocation_l;
            groupBoxLocation_l.Y = StandardWEinsWZwei.Location.Y + StandardWEinsWZwei.Size.Height + 3;
            StandardWZweiGroupBox.Location = groupBoxLocation_l;
        }

        /// <summary>
        /// Applies the same three-box stacking to the expert tab. Example: tab 500 high and middle
        /// box 100 high give each outer box (500 - 100 - 26) / 2 = 187 pixels.
        /// </summary>
        private void Experten_SizeChanged( object sender, EventArgs e )
        {
            Size groupBoxSize_l = new Size();
            Point groupBoxLocation_l = new Point();

            groupBoxSize_l.Width = ExpertenmodusWEinsWZweiGroupBox.Size.Width;
            groupBoxSize_l.Height = ( ExpertenModusTab.Size.Height - ExpertenmodusWEinsWZweiGroupBox.Size.Height - 26 ) / 2;
            ExpertenmodusWEinsGroupBox.Size = groupBoxSize_l;
            ExpertenmodusWZweiGroupBox.Size = groupBoxSize_l;

            groupBoxLocation_l.X = ExpertenmodusWEinsGroupBox.Location.X;
            groupBoxLocation_l.Y = ExpertenmodusWEinsGroupBox.Location.Y + ExpertenmodusWEinsGroupBox.Size.Height + 3;
            ExpertenmodusWEinsWZweiGroupBox.Location = groupBoxLocation_l;
            groupBoxLocation_l.Y = ExpertenmodusWEinsWZweiGroupBox.Location.Y + ExpertenmodusWEinsWZweiGroupBox.Size.Height + 3;
            ExpertenmodusWZweiGroupBox.Location = groupBoxLocation_l;
        }
    }
}

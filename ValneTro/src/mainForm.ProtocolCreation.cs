/*
 * Builds a commissioning protocol as one RTF string and shows it in ProtokollRichTextBox. It first
 * asks for the tester's name, the application name and a test-object description, then queries the
 * connected device through myCommunication_g. Each later step is guarded by s32Error, so most
 * steps run only while it is still zero. A connected master (bus address 0) may cover the whole
 * bus, with one section and a set of echo charts per device. Any other address gives a
 * single-device protocol. Chart images are captured by pasting bitmaps into a hidden RichTextBox
 * and splicing its RTF body into the string. A successful protocol is also kept in a 50-slot
 * history in the application settings.
 */
using System;
using System.Linq;
using System.Threading;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using Cursor = System.Windows.Forms.Cursor;


namespace ValneTro
{
    public partial class mainForm : Form
    {
        //----------------------------------
        // Protokoll erzeugen
        //----------------------------------
        private int ProtokollErzeugen(bool blocking)
        {
            // Holds the exception message when the catch block sets error 82, so the final error
            // dialog can show it.
            string stext = "";
            int s32Error = 0;
            string sRtf = "";

            // The second prompt box variable is reused for the application-name prompt and again
            // for the test-object prompt.
            GarririxTextBox myGarririxTextBox = null;
            GarririxTextBox myGarririxTextBox2 = null;
            string sName_comment = "";
            string sApp_comment = "";
            string sObject_comment = "";
            string sSolID_comment = "";
            string fingerprint = "";
            // The timestamp is captured once. The same string goes into the protocol header and
            // into the settings date history, so both always match.
            string dateTime = Convert.ToString(DateTime.Now);

            //workaround: darstellung Charts im Protokoll 
            
            ProtokollRichTextBox.Focus();
            // Processes pending window messages so the focus change takes effect before any dialog
            // or chart capture runs.
            Application.DoEvents();


            // Without a communication object nothing is queried and error 5 is reported. The
            // charts are still reset at the end.
            if (myCommunication_g != null)
            {
                try
                {
                    // The protocol box is made read-only here and is not switched back anywhere in
                    // this method.
                    ProtokollRichTextBox.ReadOnly = true;

                    // Garririx Textbox anzeigen
                    DiagnoseWEinsWZweiEinzelechoButton_Click(new Object(), new EventArgs());
                    // The single-echo button handler is invoked directly, with a placeholder
                    // sender and empty event arguments, before the first prompt opens.
                    myGarririxTextBox = new GarririxTextBox(blocking, getText(-1, textIndex.NamenEingeben), getText(-1, textIndex.GarririxValneTro));
                    myGarririxTextBox.ShowDialog();
                    
                    // Each of the three prompts follows the same pattern. OK with empty text sets
                    // an odd code (75, 77, 79). Closing the dialog without OK sets the next even
                    // code (76, 78, 80).
                    if (myGarririxTextBox.DialogResult == DialogResult.OK)
                    {
                        // An empty answer counts as failure, but whitespace is not trimmed here,
                        // so a single space is accepted as a name.
                        if (myGarririxTextBox.sReturn == "")
                        {
                            s32Error = 75;
                        }
                        else
                        {
                            sName_comment = myGarririxTextBox.sReturn;
                        }
                    }
                    else
                    {
                        // Closing the name prompt any other way than OK ends protocol creation,
                        // because every later step checks s32Error.
                        s32Error = 76;
                    }

                    // Name der Anwendung aus GUI auslesen
                    if (s32Error == 0)
                    {
                        // Shown only if the name prompt succeeded, so the user never sees later
                        // prompts after cancelling an earlier one.
                        myGarririxTextBox2 = new GarririxTextBox(blocking, getText(-1, textIndex.NameDerAnwendungEingeben), getText(-1, textIndex.GarririxValneTro));
                        myGarririxTextBox2.ShowDialog();

                        if (myGarririxTextBox2.DialogResult == DialogResult.OK)
                        {
                            if (myGarririxTextBox2.sReturn == "")
                            {
                                s32Error = 77;
                            }
                            else
                            {
                                sApp_comment= myGarririxTextBox2.sReturn;
                            }
                        }
                        else
                        {
                            s32Error = 78;
                        }
                    }

                    // Beschreibung des Prüfkörpers aus GUI auslesen
                    if (s32Error == 0)
                    {
                        // The object description typed here is printed later as the short
                        // description line in both the bus and the single-device layout.
                        myGarririxTextBox2 = new GarririxTextBox(blocking, getText(-1, textIndex.BeschreibungDesPruefkoerpersEingeben), getText(-1, textIndex.GarririxValneTro));
                        myGarririxTextBox2.ShowDialog();

                        if (myGarririxTextBox2.DialogResult == DialogResult.OK)
                        {
                            if (myGarririxTextBox2.sReturn == "")
                            {
                                s32Error = 79;
                            }
                            else
                            {
                                sSolID_comment = myGarririxTextBox2.sReturn;
                            }
                        }
                        else
                        {
                            s32Error = 80;
                        }
                    }
                    
                    // Fingerprint auslesen
                    if (s32Error == 0)
                    {                     
                       
                        // The fingerprint is read only after all three prompts succeeded. The
                        // header then concatenates the four header fragment fields with translated
                        // labels, and the final "}" appended at the end closes that RTF group.
                        fingerprint = Security.GetFingerPrint().fingerPrint;

                        // Kopfzeile des Protokolls
                        sRtf = GarririxHeaderForProtocoll_1
                            + @"\par\pard   "+ 
                            getText(-1, textIndex.SicherheitseinrichtungFreigabe) 
                            + GarririxHeaderForProtocoll_2
                            + getText(-1, textIndex.Protokoll)
                            + GarririxHeaderForProtocoll_3
                            + getText(-1, textIndex.Systemumgebung)
                            + GarririxHeaderForProtocoll_4
                            + getText(-1, textIndex.NameDerBefPerson);



                        // The tester's name and the timestamp go onto the same paragraph as the
                        // name label, separated by tab stops.
                        sRtf = sRtf + @"\tab " + sName_comment;
                        sRtf = sRtf + @"\tab " + dateTime + @"\par";

                        // Bezeichnung ValneTro Anwendung
                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.BezeichnungAnwendung) + @"\tab " + sApp_comment + @"\par";


                        // get MUS bus address of currently connected device
                        s32MUSBusAddrOfCurrentDevice_g = myCommunication_g.getMUSBusAddrOfConnectedUSis();

                        // GarsaZa-safety not found
                        if (s32MUSBusAddrOfCurrentDevice_g == -1)
                        {
                            // An address of -1 from the bus-address query means no device
                            // answered. Error 1 then skips every device section.
                            s32Error = 1;
                        }

                       
                    }


                   
                    // switch between differnet configurations
                    if (s32Error == 0)
                    {
                        // Because -1 was already turned into error 1, this guard in effect rejects
                        // only address 9, which leads to error 88. Address 0 offers the bus-wide
                        // protocol. Address 255 yields switchProtocoll 2, and every other address
                        // yields 3.
                        if (s32MUSBusAddrOfCurrentDevice_g != -1 && s32MUSBusAddrOfCurrentDevice_g != 9)
                        {
                            // Zero keeps the bus-wide layout. Nonzero values pick a single-device
                            // layout below: 1 is a master whose user declined the bus protocol, 2
                            // is address 255, and 3 is any other address.
                            int switchProtocoll = 0;
                            // Master is connected
                            if (s32MUSBusAddrOfCurrentDevice_g == 0)
                            {
                                // ask for protocoll over whole bus config
                                GarririxDecision myDecisionBoxWhole = new GarririxDecision("Sie haben einen Multisensorik-Master angeschlossen.\nMöchten Sie ein Protokoll über die gesamte Buskonfiguration erstellen?\nFalls Sie auf 'Nein' klicken, wird das Protokoll nur über das angeschlossene Gerät erstellt.\n", "GarsaZa-safety", "Ja", "Nein");
                                // OK on this Ja/Nein dialog selects the bus-wide protocol. Any
                                // other result falls through to switchProtocoll 1.
                                myDecisionBoxWhole.ShowDialog();

                                if (myDecisionBoxWhole.DialogResult == DialogResult.OK) //buswide 
                                {
                                    /*
                                    * Fingerprint
                                    */
                                    if (s32Error == 0)
                                    {
                                        // The bus-wide branch writes fixed German labels with RTF
                                        // hex escapes for the umlauts, whereas the single-device
                                        // branch takes its labels from getText.
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 Konfiguration \'fcber ID\tab " + Convert.ToString(fingerprint) + @"\par";

                                        // Skip line
                                        sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 Kurzbeschreibung Pr\'fcfk\'f6rper\tab " + Convert.ToString(sSolID_comment) + @"\par";
                                    }

                                    // Skip line
                                    sRtf += @"\pard\f2\fs17\ltrpar \par";
                                    // Two empty paragraphs separate the identification block from
                                    // the bus configuration heading.
                                    sRtf += @"\pard\f2\fs17\ltrpar \par";

                                    /*
                                    * get Bus Configuration and num of MUS-Devices in bus
                                    */
                                    sBusConfig_g = myCommunication_g.getBusConfig();

                                    // no bus Configuration found
                                    if (sBusConfig_g == null)
                                    {
                                        // A null bus configuration (error 7) blocks the device
                                        // count, the device table and the chart loop.
                                        s32Error = 7;
                                    }



                                    int[] s32SerialArray = null;
                                    if (s32Error == 0)
                                    {
                                        // The returned array holds one bus address per device,
                                        // master first. Its length minus one is the slave count
                                        // used in the heading.
                                        s32SerialArray = MultisensorVisualization.countDevices(sBusConfig_g);
                                        if (s32SerialArray == null)
                                        {
                                            // A null device array means the bus configuration
                                            // string could not be broken into devices. Error 8
                                            // skips the table and the charts.
                                            s32Error = 8;
                                        }

                                    }

                                    if (s32Error == 0)
                                    {
                                        // The heading wording follows the slave count. For
                                        // example, an array of length 3 gives "Konfiguration
                                        // Multisensorik, 2 Slaves", length 2 gives "1 Slave", and
                                        // length 1 gives "kein Slave".
                                        if ((s32SerialArray.Length - 1) == 0)
                                        {
                                            sRtf += @"\b\f1\fs20\par\pard\ltrpar\b Konfiguration Multisensorik, kein Slave\par";
                                        }
                                        else if ((s32SerialArray.Length - 1) == 1)
                                        {
                                            sRtf += @"\b\f1\fs20\par\pard\ltrpar\b Konfiguration Multisensorik, 1 Slave\par";
                                        }
                                        else
                                        {                                           
                                            sRtf = sRtf + @"\b\f1\fs20\par\pard\ltrpar\b Konfiguration Multisensorik, " + Convert.ToString(s32SerialArray.Length - 1) + @" Slaves\par";
                                        }

                                        // Skip line
                                        sRtf += @"\pard\f2\fs12\ltrpar \par";

                                        // The bus configuration string stores one 20-character
                                        // record per device, and its first 19 characters are the
                                        // serial number. Record 0 is the master, so the master
                                        // serial is Substring(0, 19).
                                        var BusConfig = Convert.ToString(sBusConfig_g);
                                        var s8Serial = BusConfig.Substring(0, 19);

                                        // This bold header row defines the four table columns. The
                                        // tab stops at 2800, 5600 and the right-aligned 8931 line
                                        // up every device row that follows.
                                        sRtf += @"\pard\ltrpar\b\tx2800\tx5600\tqr\tx8931\f2\fs17 " + @"Seriennummer und Adresse\tab Bezeichnung (optional)\tab Status " + @"\tab Parametrierung Zeitstempel\par";

                                        // The master row is started without its paragraph end. The
                                        // optional description, status and timestamp are appended
                                        // as tab-separated cells before the \par below.
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\tx5600\tqr\tx8931\b0\f2\fs17 " + s8Serial + " Master";

                                        // Garririx Textbox anzeigen
                                        GarririxTextBox myTextBoxMaster = new GarririxTextBox(false, "Sie können eine Beschreibung für den Master vergeben.\n", "GarsaZa-safety");
                                        // The description is optional. Cancelling, or entering
                                        // only whitespace, leaves that cell out, so the status
                                        // moves into the description column for that row.
                                        myTextBoxMaster.ShowDialog();

                                        if (myTextBoxMaster.DialogResult == DialogResult.OK && myTextBoxMaster.sReturn.Trim().Length > 0)
                                        {
                                            sRtf = sRtf + @"\tab " + myTextBoxMaster.sReturn;
                                        }

                                        // get status of GarsaZaSafet Master
                                        int[] tempStatus = myCommunication_g.GetStatus(s32SerialArray[0]);

                                        // no status found
                                        if (tempStatus == null)
                                        {
                                            // Error 9 marks a missing status answer. The row is
                                            // still closed with \par, and the slave loop still
                                            // runs because it does not test s32Error.
                                            s32Error = 9;
                                        }
                                        else
                                        {
                                            // status return value is okay
                                            if (tempStatus[0] == 253)
                                            {
                                                // Only a first status value of 253 with a second
                                                // value of 0 or 128 counts as OK. Anything else sets
                                                // error 15 and leaves the row without status or
                                                // timestamp.
                                                if (tempStatus[1] == 0 || tempStatus[1] == 128)
                                                {
                                                    sRtf += @"\tab " + "Status OK";

                                                    // get parameters of the master
                                                    int[] tempParametersMaster = myCommunication_g.getParameters(223);
                                                    // The master parameters are requested with the fixed
                                                    // argument 223 rather than the master's bus address.
                                                    // A null answer sets error 13 and omits the
                                                    // timestamp cell.
                                                    if (tempParametersMaster == null)
                                                    {
                                                        s32Error = 13;
                                                    }
                                                    if (s32Error == 0)
                                                    {
                                                        // getTimeStampString turns the parameter array into
                                                        // the text shown in the "Parametrierung Zeitstempel"
                                                        // column.
                                                        sRtf += @"\tab " + getTimeStampString(tempParametersMaster);
                                                    }
                                                }
                                                else
                                                {
                                                    // Error 15 does not stop the device table. It does
                                                    // keep the chart loop below from running, because
                                                    // that loop requires s32Error to be zero.
                                                    s32Error = 15;                                                   
                                                }
                                            }
                                            else
                                            {
                                                s32Error = 15;
                                            }
                                        }

                                        // Closes the master row whether or not status and
                                        // timestamp were appended.
                                        sRtf += @"\par";

                                        // for all existing Devices
                                        for (int i = 1; i < s32SerialArray.Length; i++)
                                        {
                                            // Slave i is read from record i. For example, i = 2
                                            // takes Substring(40, 19). If the string is shorter
                                            // than i*20+19 characters, Substring throws
                                            // ArgumentOutOfRangeException, which the catch turns
                                            // into error 82.
                                            var s8temp = Convert.ToString(sBusConfig_g);
                                            s8Serial = s8temp.Substring((i) * 20, 19);

                                            // The slave row shows the serial followed by the
                                            // slave's bus address from the device array.
                                            sRtf = sRtf + @"\pard\ltrpar\tx2800\tx5600\tqr\tx8931\b0\f2\fs17 " +  s8Serial + " Adresse: " + Convert.ToString(s32SerialArray[i]);

                                            // Garririx Textbox anzeigen
                                            GarririxTextBox myTextBoxSlave = new GarririxTextBox(false, "Sie können eine Beschreibung für Slave " + Convert.ToString(s32SerialArray[i]) + " vergeben.\n", "GarsaZa-safety");
                                            // As with the master, an empty or cancelled
                                            // description leaves the description cell out of this
                                            // row.
                                            myTextBoxSlave.ShowDialog();

                                            if (myTextBoxSlave.DialogResult == DialogResult.OK && myTextBoxSlave.sReturn.Trim().Length > 0)
                                            {
                                                sRtf = sRtf + @"\tab " + myTextBoxSlave.sReturn;
                                            }

                                            // get status of GarsaZaSafet Slave
                                            tempStatus = myCommunication_g.GetStatus(s32SerialArray[i]);

                                            // no status found
                                            if (tempStatus == null)
                                            {
                                                // Any error set here stays set for the rest of the
                                                // loop. No later slave can reset it to zero, so one
                                                // failing slave suppresses all charts.
                                                s32Error = 9;
                                            }
                                            else
                                            {
                                                // status return value is okay
                                                if (tempStatus[0] == 253)
                                                {
                                                    if (tempStatus[1] == 0 || tempStatus[1] == 128)
                                                    {
                                                        sRtf += @"\tab " + "Status OK";

                                                        // get parameters of the slave
                                                        int[] tempParameterSlave = myCommunication_g.getParameters(i);
                                                        // Slave parameters are fetched by loop index i, not
                                                        // by the address s32SerialArray[i] used for the
                                                        // status request.
                                                        if (tempParameterSlave == null)
                                                        {
                                                            s32Error = 13;
                                                        }
                                                        if (s32Error == 0)
                                                        {
                                                            sRtf += @"\tab " + getTimeStampString(tempParameterSlave);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        s32Error = 15;
                                                    }
                                                }
                                                else
                                                {
                                                    s32Error = 15;
                                                }
                                            }

                                            // Each slave row is closed separately, so a failure in
                                            // one slave still leaves a complete table row.
                                            sRtf += @"\par";
                                        }

                                        // Skip Lines
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                        /*
                                        * Calculate detection range for each sensor 
                                        * and fill charts
                                        */
                                        for (int masterSlaveSelect = 0; (masterSlaveSelect < s32SerialArray.Length) && (s32Error == 0); masterSlaveSelect++) //for every device
                                        {
                                            // The loop runs once per device, master first, and
                                            // stops as soon as s32Error becomes nonzero. Each pass
                                            // re-reads the 19-character serial for the section
                                            // heading.
                                            BusConfig = Convert.ToString(sBusConfig_g);
                                            s8Serial = BusConfig.Substring((masterSlaveSelect * 20), 19);

                                            float maxWidth = 0;
                                            float maxHeight = 0;

                                            // get parameters
                                            int[] tempParameters = myCommunication_g.getParameters(masterSlaveSelect);
                                            // The temperature is read from the connected device's
                                            // address on every pass, so all device sections
                                            // receive the same temperature source.
                                            string temperature = myCommunication_g.getTemperature(s32MUSBusAddrOfCurrentDevice_g);
                                            // The settings section for a device is written only
                                            // when both parameters and temperature arrived.
                                            // Otherwise its heading and table are left out.
                                            if ((tempParameters != null) && (temperature != null))
                                            {
                                                // Skip line
                                                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                                // Skip line
                                                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                                sRtf = sRtf + @"\b\f1\fs20\par\pard\ltrpar\b Systemeinstellungen - " + s8Serial + @"\par";

                                                // Skip line
                                                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                                // Parameter index 4 chooses the table layout. A
                                                // value of 129 or more gives a single sensor column,
                                                // and anything lower gives two sensor columns.
                                                if (tempParameters[4] >= 129)
                                                {
                                                    sRtf += @"\pard\ltrpar\tx2800\tx5600\b\f2\fs20\tab Parameter\tab Sensor 1 " + @"\par";
                                                }
                                                else
                                                {
                                                    sRtf += @"\pard\ltrpar\tx2800\tx5600\tx7400\b\f2\fs20\tab Parameter\tab Sensor 1\tab Sensor 2 " + @"\par";
                                                }

                                                // organizeParameters returns the RTF rows of the
                                                // parameter table for this parameter set and
                                                // temperature.
                                                sRtf += organizeParameters(tempParameters, temperature); ;

                                                // Skip line
                                                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                                // A value of 2 or less at index 4 means two
                                                // detection charts side by side. Values from 3 to
                                                // 128 get two table columns but only one chart.
                                                if (tempParameters[4] <= 2) // 2 sensors
                                                {
                                                    // sensor 1 - 2
                                                    sRtf += @"\pard\ltrpar\tx4300\b\f2\fs20 " + "Detektionsbereich Sensor 1" + @"\tab " + "Detektionsbereich Wandler 2";

                                                    // These factors are relative to chart1's width so
                                                    // that multiplying by chart1.Width later yields a
                                                    // fixed 280-pixel-wide image. For example, with
                                                    // chart1 700 pixels wide and 350 high, width is
                                                    // 0.4*700 = 280 and height is 300/700*350 = 150.
                                                    maxWidth = 280f / chart1.Width;
                                                    maxHeight = 300f / chart1.Width;
                                                }
                                                else
                                                {
                                                    sRtf += @"\pard\ltrpar\b\f2\fs20 " + "Detektionsbereich Sensor 1";

                                                    // With one chart there is no second image beside it,
                                                    // so the target width grows to 500 pixels while the
                                                    // height factor stays 300 divided by chart1.Width.
                                                    maxWidth = 500f / chart1.Width;
                                                    maxHeight = 300f / chart1.Width;
                                                }

                                                s8Serial = BusConfig.Substring((masterSlaveSelect * 20), 19);

                                                // Appends the device serial to the detection-range
                                                // heading so each chart pair can be matched to its
                                                // device.
                                                sRtf = sRtf + @" - " + s8Serial;

                                                // Skip line
                                                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";
                                            }

                                            /*
                                            * Single Echo 
                                            */
                                            RichTextBox tempProtocol = new RichTextBox();
                                            // A new echo is recorded only while the break-up flag
                                            // is nonzero. The flag is cleared during SingleEcho
                                            // and set to 1 afterwards. If it is already zero, the
                                            // charts are captured as they currently stand.
                                            if (myCommunication_g.s32BreakupWhileFlag_g != 0)
                                            {
                                                this.Focus();
                                                myCommunication_g.s32BreakupWhileFlag_g = 0;

                                                // The selected oscilloscope view is remembered so it
                                                // can be restored after the capture. If no radio
                                                // button is checked, the value stays 0 and the
                                                // analog view is checked afterwards.
                                                int tempStatePlotSelect = 0;
                                                if (DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked)
                                                {
                                                    tempStatePlotSelect = 0;
                                                }
                                                else if (DiagnoseWEinsWZweiAuswahlOsziDigital.Checked)
                                                {
                                                    tempStatePlotSelect = 1;
                                                }
                                                else if (DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Checked)
                                                {
                                                    tempStatePlotSelect = 2;
                                                }
                                                else if (DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked)
                                                {
                                                    tempStatePlotSelect = 3;
                                                }

                                                // The teach-reference view is forced for the
                                                // capture, and both series of both charts are
                                                // cleared so no earlier points end up in the image.
                                                DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked = true;
                                                chart1.Series[0].Points.Clear();
                                                chart1.Series[1].Points.Clear();

                                                chart2.Series[0].Points.Clear();
                                                chart2.Series[1].Points.Clear();

                                                // A nonzero return from SingleEcho sets error 16.
                                                // This both skips this device's images and ends the
                                                // device loop.
                                                if (SingleEcho(true, true, false) != 0)
                                                {
                                                    s32Error = 16;
                                                }
                                                myCommunication_g.s32BreakupWhileFlag_g = 1;

                                                // Restores the user's earlier view selection whether
                                                // or not SingleEcho succeeded.
                                                switch (tempStatePlotSelect)
                                                {
                                                    case 0:
                                                        DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked = true;
                                                        break;
                                                    case 1:
                                                        DiagnoseWEinsWZweiAuswahlOsziDigital.Checked = true;
                                                        break;
                                                    case 2:
                                                        DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Checked = true;
                                                        break;
                                                    case 3:
                                                        DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked = true;
                                                        break;
                                                }

                                            }

                                            // A hidden RichTextBox was created for this device.
                                            // The chart bitmaps are pasted into it so it produces
                                            // the RTF picture markup that is spliced into sRtf.
                                            if (s32Error == 0)
                                            {

                                                // resize chart 
                                                float PointWidth = (int)((chart1.ChartAreas[0].Position.Width * chart1.Width));
                                                // ChartArea Position values are percentages of the
                                                // chart control, so the plot area in pixels is
                                                // percent times control size divided by 100. For
                                                // example, 90 percent of a 600-pixel chart gives
                                                // 540. The product is truncated to int before
                                                // dividing.
                                                PointWidth /= 100;

                                                float PointHeight = (int)((chart1.ChartAreas[0].Position.Height * chart1.Height));
                                                PointHeight /= 100;

                                                Point pt = new Point((int)PointWidth, (int)PointHeight);
                                                // The bitmap has the plot area's pixel size. If that
                                                // size rounds to zero, the Bitmap constructor throws
                                                // ArgumentException, which ends as error 82.
                                                Bitmap bmp = new Bitmap(pt.X, pt.Y);
                                                chart1.DrawToBitmap(bmp, new Rectangle(new Point(0, 0), (Size)pt));

                                                Size newSizeChart = new Size((int)(maxWidth * chart1.Width), (int)(maxHeight * chart1.Height));
                                                // The Bitmap(Image, Size) constructor scales the
                                                // capture to the 280- or 500-pixel target computed
                                                // above. The unscaled bitmap is then disposed right
                                                // away.
                                                Bitmap resizedImageChart1 = new Bitmap(bmp, newSizeChart);
                                                bmp.Dispose();

                                                tempProtocol.ReadOnly = false;
                                                DataFormats.Format format2 = DataFormats.GetFormat(DataFormats.Bitmap);
                                                // The image travels through the system clipboard, so
                                                // whatever the user had copied is replaced by each
                                                // chart picture.
                                                Clipboard.SetDataObject(resizedImageChart1);
                                                if (tempProtocol.CanPaste(format2))
                                                {
                                                    tempProtocol.Focus();
                                                    // The paste is done only if the hidden box reports
                                                    // it can accept bitmap data. Otherwise no image
                                                    // appears and no error is set.
                                                    tempProtocol.Select(ProtokollRichTextBox.Text.Length, 0);
                                                    tempProtocol.Paste(format2);
                                                    tempProtocol.ReadOnly = true;
                                                }

                                                // The second chart is captured only for the
                                                // two-sensor case, using the same plot-area and
                                                // scaling arithmetic as chart1.
                                                if (tempParameters[4] <= 2)
                                                {
                                                    float PointWidth2 = (int)((chart2.ChartAreas[0].Position.Width * chart2.Width));
                                                    PointWidth2 /= 100;

                                                    float PointHeight2 = (int)((chart2.ChartAreas[0].Position.Height * chart2.Height));
                                                    PointHeight2 /= 100;

                                                    Point pt2 = new Point((int)PointWidth2, (int)PointHeight2);
                                                    Bitmap bmp2 = new Bitmap(pt2.X, pt2.Y);
                                                    chart2.DrawToBitmap(bmp2, new Rectangle(new Point(0, 0), (Size)pt2));

                                                    // Both factors were computed against chart1.Width,
                                                    // so chart2's image becomes 280 times
                                                    // chart2.Width/chart1.Width pixels wide. It matches
                                                    // chart1's size only when the two charts have equal
                                                    // dimensions.
                                                    newSizeChart = new Size((int)(maxWidth * chart2.Width), (int)(maxHeight * chart2.Height));
                                                    Bitmap resizedImageChart2 = new Bitmap(bmp2, newSizeChart);
                                                    bmp2.Dispose();
                                                    // Three spaces separate the two pictures so they sit
                                                    // side by side on one line.
                                                    tempProtocol.AppendText("   ");
                                                    tempProtocol.ReadOnly = false;
                                                    format2 = DataFormats.GetFormat(DataFormats.Bitmap);
                                                    Clipboard.SetDataObject(resizedImageChart2);
                                                    if (tempProtocol.CanPaste(format2))
                                                    {
                                                        tempProtocol.Focus();
                                                        tempProtocol.Paste(format2);
                                                        tempProtocol.ReadOnly = true;
                                                    }
                                                }

                                                // Two newlines are appended after clearing the
                                                // selection, so they follow the pictures instead of
                                                // replacing them.
                                                tempProtocol.DeselectAll();

                                                tempProtocol.AppendText("\n");
                                                tempProtocol.AppendText("\n");

                                                // Only the part from the first \pard up to the last
                                                // closing brace is kept. This drops the hidden box's
                                                // own RTF header and final brace, so the pictures
                                                // can be spliced into the open document. If \pard is
                                                // missing, IndexOf gives -1 and Substring throws.
                                                int inPageoLib = tempProtocol.Rtf.IndexOf(@"\pard");
                                                int outPageoLib = tempProtocol.Rtf.LastIndexOf(@"}");
                                                var pageo = tempProtocol.Rtf.Substring(inPageoLib, outPageoLib - inPageoLib);

                                                sRtf += pageo;


                                                // Two empty paragraphs separate this device's charts
                                                // from the next device section.
                                                sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                                // Skip line
                                                sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A master whose user answered "Nein" gets the single-device
                                    // protocol, labelled as Master in the address line.
                                    switchProtocoll = 1;
                                }
                            }
                            else if (s32MUSBusAddrOfCurrentDevice_g == 255)
                            {
                                switchProtocoll = 2;
                            }
                            else
                            {
                                switchProtocoll = 3;
                            }


                            if (switchProtocoll != 0) // single Protocoll
                            {
                                /*
                                * Get Serial
                                */
                                string s8Serial = myCommunication_g.getSerialNumber(223);

                                // serial number could not be determined
                                if (s8Serial == null)
                                {
                                    // The serial is requested with 223. A null answer sets error 3
                                    // and skips the identification and fingerprint lines.
                                    s32Error = 3;
                                }

                                /*
                                 * Get device info
                                 */
                                if (s32Error == 0)
                                {
                                    // Trailing NUL characters are stripped from the serial before
                                    // it is printed.
                                    sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.ValneTroSeriennummer) + @"\tab " + s8Serial.TrimEnd('\0') + @"\par";
                                    // The address line shows "Master" for switchProtocoll 1, the
                                    // stand-alone text for address 255, and the numeric bus
                                    // address otherwise.
                                    if (switchProtocoll == 1)
                                    {
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.MultisensorikAdresse) + @"\tab Master" + @"\par";
                                    }
                                    else if (switchProtocoll == 2)
                                    {
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.MultisensorikAdresse) + @"\tab " + getText(-1, textIndex.StandAlone) + @"\par";
                                    }
                                    else
                                    {
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.MultisensorikAdresse) + @"\tab " + Convert.ToString(s32MUSBusAddrOfCurrentDevice_g) + @"\par";
                                    }

                                }

                                /*
                                 * Fingerprint
                                 */
                                if (s32Error == 0)
                                {
                                    // Same fingerprint and test-object lines as in the bus layout,
                                    // but with translated labels from getText.
                                    sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.KonfigurationUeberID) + @"\tab " + Convert.ToString(fingerprint) + @"\par";

                                    // Skip line
                                    sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                    sRtf = sRtf + @"\pard\ltrpar\tx2800\b0\f2\fs17 " + getText(-1, textIndex.KurzbeschreibungPruefkoerper) + @"\tab " + Convert.ToString(sSolID_comment) + @"\par";
                                }


                                // These reads run even when s32Error is already 3. A null result
                                // then replaces 3 with error 4.
                                int[] s32Parameters_arr = myCommunication_g.getParameters(223);
                                string sTemperature = myCommunication_g.getTemperature(s32MUSBusAddrOfCurrentDevice_g);
                                if ((s32Parameters_arr == null) || (sTemperature == null))
                                {
                                    s32Error = 4;
                                }

                                if (s32Error == 0)
                                {

                                    //Übersetzung des Timestamps in Text
                                    sRtf = sRtf + @"\pard\ltrpar\tx2800\tx5600\tqr\tx8931\b0\f2\fs17 " + getText(-1, textIndex.ParametrierungZeitstempel) + @"\tab " + getTimeStampString(s32Parameters_arr) + @"\tab \tab Status";

                                    /* get status of connected Master*/
                                    do 
                                    {
                                        // The status is polled again after each OK in the warning
                                        // dialog, until it passes or the user cancels. A null
                                        // answer gives 27 and a first value other than 253 gives
                                        // 85, and both leave the loop.
                                        int[] s32Status_arr = myCommunication_g.GetStatus(223);
                                        if (s32Status_arr == null)
                                        {
                                            s32Error = 27;
                                        }
                                        else
                                        {
                                            if (s32Status_arr[0] == 253)
                                            {
                                                // Any of the bits in 35 (1, 2 and 32) set in the
                                                // second value counts as not OK. For example, 128 &
                                                // 35 = 0 passes, while 2 & 35 = 2 fails.
                                                if ((s32Status_arr[1] & 35) == 0)
                                                {
                                                    sRtf += @" OK\par";
                                                    // Clears the 81 left by an earlier failed attempt,
                                                    // so passing on a retry counts as full success.
                                                    s32Error = 0;
                                                }
                                                else
                                                {
                                                    s32Error = 81;

                                                    // Status-Meldung ok/Abbrechen 
                                                    GarririxDecision myDecisionStatus = new GarririxDecision(sErrorMessages[s32language_g, 81], "Error", getText(-1, textIndex.ok), getText(-1, textIndex.Abbrechen));

                                                    // OK keeps s32Error at 81 and repeats the poll.
                                                    // Cancel sets 86, which ends the loop and later
                                                    // shows no error dialog.
                                                    myDecisionStatus.ShowDialog();

                                                    if (myDecisionStatus.DialogResult == DialogResult.Cancel)
                                                    {
                                                        s32Error = 86;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                s32Error = 85;
                                            }
                                        }
                                    }
                                    while (s32Error == 81);


                                }

                                // Chart scale factors for the single-device images. They stay zero
                                // if the section below is skipped.
                                float maxWidth = 0;
                                float maxHeight = 0;

                                if (s32Error == 0)
                                {
                                    // Skip line
                                    sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                    // Skip line
                                    sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                    sRtf = sRtf + @"\b\f1\fs20\par\pard\ltrpar\b " + getText(-1, textIndex.Systemeinstellungen) + @"\par";

                                    // Skip line
                                    sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                    // Same table layout rule as the bus path: 129 or more at index
                                    // 4 gives one sensor column, otherwise two.
                                    if (s32Parameters_arr[4] >= 129)
                                    {
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\tx5600\b\f2\fs20\tab " + getText(-1, textIndex.Parameter) + @"\tab " + getText(-1, textIndex.Wandler1) + @" " + @"\par";
                                    }
                                    else
                                    {
                                        sRtf = sRtf + @"\pard\ltrpar\tx2800\tx5600\tx7400\b\f2\fs20\tab " + getText(-1, textIndex.Parameter) + @"\tab " + getText(-1, textIndex.Wandler1) + @"\tab " + getText(-1, textIndex.Wandler2) + @" " + @"\par";
                                    }

                                    sRtf += organizeParameters(s32Parameters_arr, sTemperature);

                                    // Skip line
                                    sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                    // Same chart rule as the bus path: 2 or less gives two
                                    // 280-pixel charts, otherwise one 500-pixel chart.
                                    if (s32Parameters_arr[4] <= 2) // 2 sensors
                                    {
                                        // sensor 1 - 2
                                        sRtf = sRtf + @"\pard\ltrpar\tx4300\b\f2\fs20 " + getText(-1, textIndex.DetektionsbereichWandler1) + @"\tab " + getText(-1, textIndex.DetektionsbereichWandler2) + @"\par";

                                        maxWidth = 280f / chart1.Width;
                                        maxHeight = 300f / chart1.Width;
                                    }
                                    else
                                    {
                                        sRtf = sRtf + @"\pard\ltrpar\b\f2\fs20 " + getText(-1, textIndex.DetektionsbereichWandler1) + @"\par ";

                                        maxWidth = 500f / chart1.Width;
                                        maxHeight = 300f / chart1.Width;
                                    }


                                    // Skip line
                                    sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                                    /*
                                    * Single Echo 
                                    */
                                    RichTextBox tempProtocol = new RichTextBox();
                                    // Same echo capture as in the bus loop, including the break-up
                                    // flag handling and the restore of the view selection. A
                                    // SingleEcho failure here is reported as error 6.
                                    if (myCommunication_g.s32BreakupWhileFlag_g != 0)
                                    {
                                        this.Focus();
                                        myCommunication_g.s32BreakupWhileFlag_g = 0;

                                        int tempStatePlotSelect = 0;
                                        if (DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked)
                                        {
                                            tempStatePlotSelect = 0;
                                        }
                                        else if (DiagnoseWEinsWZweiAuswahlOsziDigital.Checked)
                                        {
                                            tempStatePlotSelect = 1;
                                        }
                                        else if (DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Checked)
                                        {
                                            tempStatePlotSelect = 2;
                                        }
                                        else if (DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked)
                                        {
                                            tempStatePlotSelect = 3;
                                        }

                                        DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked = true;
                                        chart1.Series[0].Points.Clear();
                                        chart1.Series[1].Points.Clear();

                                        chart2.Series[0].Points.Clear();
                                        chart2.Series[1].Points.Clear();
                                        // Both x axes get ZoomReset before the new echo is
                                        // recorded, a step the bus-wide path does not take.
                                        chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                                        chart2.ChartAreas[0].AxisX.ScaleView.ZoomReset();

                                        if (SingleEcho(true, true, false) != 0)
                                        {
                                            s32Error = 6;
                                        }
                                        myCommunication_g.s32BreakupWhileFlag_g = 1;

                                        switch (tempStatePlotSelect)
                                        {
                                            case 0:
                                                DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked = true;
                                                break;
                                            case 1:
                                                DiagnoseWEinsWZweiAuswahlOsziDigital.Checked = true;
                                                break;
                                            case 2:
                                                DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Checked = true;
                                                break;
                                            case 3:
                                                DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked = true;
                                                break;
                                        }

                                    }

                                    if (s32Error == 0)
                                    {

                                        // resize chart 
                                        float PointWidth = (int)((chart1.ChartAreas[0].Position.Width * chart1.Width));
                                        // Plot-area pixel size is percent times control size
                                        // divided by 100, exactly as in the bus-wide capture.
                                        PointWidth /= 100;

                                        float PointHeight = (int)((chart1.ChartAreas[0].Position.Height * chart1.Height));
                                        PointHeight /= 100;

                                        Point pt = new Point((int)PointWidth, (int)PointHeight);
                                        Bitmap bmp = new Bitmap(pt.X, pt.Y);
                                        chart1.DrawToBitmap(bmp, new Rectangle(new Point(0, 0), (Size)pt));

                                        Size newSizeChart = new Size((int)(maxWidth * chart1.Width), (int)(maxHeight * chart1.Height));
                                        // Scales the chart1 capture to 280 or 500 pixels wide,
                                        // depending on the sensor count.
                                        Bitmap resizedImageChart1 = new Bitmap(bmp, newSizeChart);
                                        bmp.Dispose();

                                        tempProtocol.ReadOnly = false;
                                        DataFormats.Format format2 = DataFormats.GetFormat(DataFormats.Bitmap);
                                        // Pasting through the clipboard makes the hidden
                                        // RichTextBox generate the picture RTF. It also overwrites
                                        // the user's clipboard.
                                        Clipboard.SetDataObject(resizedImageChart1);
                                        if (tempProtocol.CanPaste(format2))
                                        {
                                            tempProtocol.Focus();
                                            tempProtocol.Select(ProtokollRichTextBox.Text.Length, 0);
                                            tempProtocol.Paste(format2);
                                            tempProtocol.ReadOnly = true;
                                        }

                                        // The second chart image is added only for two-sensor
                                        // devices.
                                        if (s32Parameters_arr[4] <= 2)
                                        {
                                            float PointWidth2 = (int)((chart2.ChartAreas[0].Position.Width * chart2.Width));
                                            PointWidth2 /= 100;

                                            float PointHeight2 = (int)((chart2.ChartAreas[0].Position.Height * chart2.Height));
                                            PointHeight2 /= 100;

                                            Point pt2 = new Point((int)PointWidth2, (int)PointHeight2);
                                            Bitmap bmp2 = new Bitmap(pt2.X, pt2.Y);
                                            chart2.DrawToBitmap(bmp2, new Rectangle(new Point(0, 0), (Size)pt2));

                                            newSizeChart = new Size((int)(maxWidth * chart2.Width), (int)(maxHeight * chart2.Height));
                                            Bitmap resizedImageChart2 = new Bitmap(bmp2, newSizeChart);
                                            bmp2.Dispose();
                                            // Three spaces keep the second picture on the same
                                            // line as the first.
                                            tempProtocol.AppendText("   ");
                                            tempProtocol.ReadOnly = false;
                                            format2 = DataFormats.GetFormat(DataFormats.Bitmap);
                                            Clipboard.SetDataObject(resizedImageChart2);
                                            if (tempProtocol.CanPaste(format2))
                                            {
                                                tempProtocol.Focus();
                                                tempProtocol.Paste(format2);
                                                tempProtocol.ReadOnly = true;
                                            }
                                        }


                                        tempProtocol.DeselectAll();

                                        tempProtocol.AppendText("\n");
                                        tempProtocol.AppendText("\n");
                                        // Strips the hidden box's RTF header and final brace so
                                        // only the picture paragraphs are spliced into sRtf.
                                        int inPageoLib3 = tempProtocol.Rtf.IndexOf(@"\pard");
                                        int outPageoLib3 = tempProtocol.Rtf.LastIndexOf(@"}");
                                        var pageo5 = tempProtocol.Rtf.Substring(inPageoLib3, outPageoLib3 - inPageoLib3);
                                        sRtf += pageo5;

                                    }

                                }

                            }


                        }
                        else
                        {
                            s32Error = 88;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any exception inside protocol creation becomes error 82. Its message is
                    // shown in the error dialog instead of a text from the error table.
                    s32Error = 82;
                    stext = Convert.ToString(ex.Message);
                }
            }
            else
            {
                s32Error = 5;
            }

            
            // last lines of protocol
            if (s32Error == 0)
            {
                // Protokoll Trailer
                sRtf = sRtf + @"\pard\ltrpar\b0\f2\fs14 " + getText(-1, textIndex.ProtokollTrailer1) + @"\par";
                // The four trailer paragraphs use a smaller font size (fs14) than the body text.
                sRtf = sRtf + @"\pard\ltrpar\b0\f2\fs14 " + getText(-1, textIndex.ProtokollTrailer2) + @"\par";
                sRtf = sRtf + @"\pard\ltrpar\b0\f2\fs14 " + getText(-1, textIndex.ProtokollTrailer3) + @"\par";
                sRtf = sRtf + @"\pard\ltrpar\b0\f2\fs14 " + getText(-1, textIndex.ProtokollTrailer4) + @"\par";

                // Skip line
                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";


                // Skip line
                sRtf += @"\pard\ltrpar\tx2800\b0\f2\fs17 \par";

                // Two underlines, split at tab stop 4300, give signature lines with their captions
                // on the next paragraph.
                sRtf += @"\pard\ltrpar\tx4300\b0\f2\fs17 ________________________________________" + @"\tab ________________________________________" + @"\par";
                sRtf = sRtf + @"\pard\ltrpar\tx4300\b0\f2\fs17 " + getText(-1, textIndex.ProtokollTrailer5) + @"\tab " + getText(-1, textIndex.ProtokollTrailer6) + @"\par";

                // rtf abschluss /par funktioniert hier nicht, daher Klammer am Schluss
                sRtf += "}";

                // The single closing brace appended just before closes the group opened by the
                // header fields, making sRtf a complete RTF document for the display box.
                ProtokollRichTextBox.Rtf = sRtf;

                try
                {
                    // The settings keep a ring of 50 protocols and their dates. The index wraps
                    // from 49 back to 0, so the 51st protocol overwrites the first slot.
                    ValneTro.Properties.Settings.Default.RTFstringArray[ValneTro.Properties.Settings.Default.indxRTFString] = sRtf;
                    ValneTro.Properties.Settings.Default.RTFdateArray[ValneTro.Properties.Settings.Default.indxRTFString] = dateTime;
                    if (ValneTro.Properties.Settings.Default.indxRTFString == 49)
                    {
                        ValneTro.Properties.Settings.Default.indxRTFString = 0;
                    }
                    else
                    {
                        ValneTro.Properties.Settings.Default.indxRTFString++;
                    }
                    // Settings are saved on a separate thread. Any exception raised while storing
                    // into the arrays or starting the thread is ignored, and the protocol stays on
                    // screen.
                    Thread thdSaveProperties = new Thread(new ThreadStart(saveProperties));
                    thdSaveProperties.Start();
                }
                catch
                {
                    /*do nothing*/
                }
            }
            else
            {
                // Error 82 shows the exception message, 85 shows the device error codes from
                // ReadErrorCodes, and 86 shows nothing because the user cancelled. All other codes
                // use the generic error text.
                if (s32Error == 82)
                {
                    Error.ShowError(s32language_g, stext, s32Error, this, getText(-1, textIndex.Fehler));
                }
                else if (s32Error == 85)
                {
                    Error.ShowError(s32language_g, ReadErrorCodes(), s32Error, this, getText(-1, textIndex.Fehler));
                }
                else if (s32Error != 86)
                {
                    Error.ShowError(s32language_g, -1, s32Error, this, getText(-1, textIndex.Fehler));
                }
            }




            // reset chart
            chart1.Series[0].Points.Clear();
            // The charts are reset to a single (0, 0) point in every series whether the protocol
            // succeeded or failed. This removes the echo data captured for the protocol.
            chart1.Series[0].Points.AddXY(0, 0);

            chart1.Series[1].Points.Clear();
            chart1.Series[1].Points.AddXY(0, 0);

            chart2.Series[0].Points.Clear();
            chart2.Series[0].Points.AddXY(0, 0);

            chart2.Series[1].Points.Clear();
            chart2.Series[1].Points.AddXY(0, 0);

            ProtokollDruckenButton.Focus();

            // Returns 0 on success. Otherwise it returns the last error code set, which can be a
            // later code replacing an earlier one.
            return s32Error;
        }
    }
}

/*
 * Runs the multi-sensor bus functions of the main form and reacts to edits of the expert
 * parameters. Setting up the bus, adding or removing slaves, switching the device to master or
 * stand-alone, and checking the safety area across the whole bus all go through the shared
 * myCommunication_g object. Several of these actions run only while s32MUSBusAddrOfCurrentDevice_g
 * is 0. After a role change, the polled bus address is stored in that field, and
 * setMultisensorikAndSDOButtons enables the controls allowed for that address and the current
 * security level. Work on a single slave opens another mainForm that changeFormToSlave rewires to
 * that slave's address and the same communication object.
 */
using System;
using System.Windows.Forms; 
using System.Drawing; 
using System.Drawing.Drawing2D;


namespace ValneTro{
   public partial class mainForm : Form { 

        /// <summary>
        /// Builds one command byte from the diagnosis radio buttons and the four combo boxes, then
        /// passes it with the current device's parameters and serial number to
        /// DebugTabButtonPressed, together with the two distance display fields.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            // The low nibble holds the oscilloscope mode from 1 to 4, and the four bits above it
            // are set by the combo boxes. For example, with the digital mode, W1 package index 1
            // and W2 converter index 0, the result is 2 | 16 | 128 = 146.
            int s32Byte1;

            // The radio buttons are tested in this order, so the first checked one wins. If none
            // of the first three is checked, the value falls through to 4.
            if (DiagnoseWEinsWZweiAuswahlOsziDigital.Checked == true)
            {
                s32Byte1 = 2;     
            }
            else if (DiagnoseWEinsWZweiAuswahlOsziAnalog.Checked == true)
            {
                s32Byte1 = 1;   
            }
            else if(DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Checked == true)
            {
                s32Byte1 = 3;   
            }
            else
            {
                s32Byte1 = 4;
            }

            //0x10
            if (PaketAuswahlComboBox_W1.SelectedIndex == 1)
            {
                // For W1 the bit is set when index 1 is selected. For W2, below, the bits are set
                // when index 0 is selected.
                s32Byte1 |= 16;
            }

            //0x20
            if (WandlerAuswahlComboBox_W1.SelectedIndex == 1)
            {
                s32Byte1 |= 32;
            }

            //0x40
            if (PaketAuswahlComboBox_W2.SelectedIndex == 0)
            {
                s32Byte1 |= 64;
            }

            //0x80
            if (WandlerAuswahlComboBox_W2.SelectedIndex == 0)
            {
                s32Byte1 |= 128;
            }

            // The two distance fields are handed over so that the communication object can show
            // its results in them.
            myCommunication_g.DebugTabButtonPressed(this, s32ParametersOfCurrentDevice_ag, sSerialNumberOfCurrentDevice_g,
                   s32Byte1, DiagnoseWEinsDistanzanzeigeFeld, DiagnoseWZweiDistanzanzeigeFeld);  
        }


        /// <summary>
        /// Empties the log of received data. Nothing is sent to the device.
        /// </summary>
        private void clearReceivedDataButton_Click(object sender, EventArgs e)
        {
            receivedDataRichTextBox.Clear();
        }

        
        /// <summary>
        /// Builds a new bus from scratch. After the user confirms, this device is reset to
        /// stand-alone and then made master, and the user is then guided through attaching
        /// stand-alone devices one at a time at addresses 1 to 31.
        /// </summary>
        private void MultisensorikEinrichtenButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                GarririxDecision myDecisionIntegration = new GarririxDecision("Möchten Sie wirklich eine neue Buskonfiguration einrichten?\n" +
                                                        "Dies überschreibt eine eventuell vorhandene Buskonfiguration!",
                                                       "Neue Buskonfiguration", "Ja", "Nein");

                myDecisionIntegration.ShowDialog();

                // The communication object is checked again after the modal dialog. The whole
                // sequence runs only while this form's bus address is 0.
                if ((myDecisionIntegration.DialogResult == DialogResult.OK) && (myCommunication_g != null) && (s32MUSBusAddrOfCurrentDevice_g == 0))
                {
                    int s32NoError = 0;

                    // A code of 0 in s32NoError lets the loop below run. Codes 1 and 2 record
                    // which role change failed, 3 means the user stopped adding slaves, and 4
                    // means the user cancelled the wait.
                    int s32Check = this.MultisensorikGeraetWirdStandAlone();
                    if (s32Check != 0)
                    {
                        s32NoError = 1;  //Fehler bei Stand Alone -> also ERROR_C in abgesetztem Modus
                    }

                    // The master step runs even when the stand-alone step failed. If the master
                    // step also fails, code 2 overwrites code 1.
                    s32Check = this.GeraetWirdMaster();
                    if (s32Check != 0)
                    {
                        s32NoError = 2;  //Fehler bei Master -> also MASTER_ADDR_C in abgesetztem Modus
                    }

                    // Each pass offers the next address, starting at 1, and the loop stops at the
                    // first nonzero code. If all 31 addresses are used without the user stopping,
                    // the code stays 0.
                    for (int s32Loop = 1; (s32Loop < 32) && (s32NoError == 0); ++s32Loop)
                    {
                        // The box is shown without blocking, so the polling loop below can run
                        // while its single button offers to cancel.
                        GarririxMessageBox MM_X_B = new GarririxMessageBox("Schließen Sie ein einzelnes Stand-Alone-Gerät an den Bus an.", "GarsaZa-safety");

                        MM_X_B.OK_Button.Visible = true;
                        MM_X_B.OK_Button.Text = "Abbrechen";
                        MM_X_B.ShowInCenter(this);

                        // Polls InitSlave for this address until it returns something other than
                        // null, or until the box's DialogResult no longer equals Abort. After the
                        // loop, Abort therefore means that a slave answered.
                        while ((myCommunication_g.InitSlave(s32Loop) == null) &&
                             (MM_X_B.DialogResult == DialogResult.Abort))
                        {
                            // Interleaving DoEvents with 100 ms sleeps keeps the box responsive,
                            // so a click on its button is processed while polling. One pass waits
                            // about 300 ms plus the time InitSlave takes.
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                        }

                        // If the DialogResult is anything but Abort, the wait ended through the
                        // box's button and not through a slave that answered.
                        if (MM_X_B.DialogResult == DialogResult.Abort)
                        {
                            MM_X_B.Hide();

                            GarririxDecision myDecisionIntegration2 = new GarririxDecision("Ein Slave wurde erfolgreich hinzugefügt.\n" +
                                                                                        "Wollen Sie einen weiteren Slave hinzufügen?",
                                                                                        "GarsaZa-safety", "Ja", "Nein");
                            myDecisionIntegration2.ShowDialog();

                            if (myDecisionIntegration2.DialogResult != DialogResult.OK)
                            {
                                s32NoError = 3;
                            }
                        }
                        else //Abbrechen wurde geklickt
                        {
                            s32NoError = 4;
                        }
                    }

                    // Address 143 is sent to InitSlave only when the user declined another slave.
                    // Cancelling (code 4), a failed role change or running through all addresses
                    // skips this call.
                    if (s32NoError == 3)  //loop wird beendet
                    {
                        myCommunication_g.InitSlave(143);
                    }
                }
            }
        }

        
        /// <summary>
        /// Removes one slave from the stored bus configuration. It reads the configuration, lets
        /// the user pick an address other than the first listed one, overwrites that address's
        /// 20-byte entry with 0xFF and writes the configuration back.
        /// </summary>
        private void MultisensorikGeraetAbmeldenButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
               // Runs only on the device at bus address 0. Any exception in the block ends the
               // handler with no message.
               if (s32MUSBusAddrOfCurrentDevice_g == 0)
                {
                    try
                    {
                        this.sBusConfig_g = myCommunication_g.getBusConfig();
                        if (sBusConfig_g != null)
                        { 
                            int[] s32AdressenInKonfiguration = null;
                            // countDevices returns the addresses present in the configuration. The
                            // first element is treated as the master and is left out of the
                            // selection.
                            s32AdressenInKonfiguration = MultisensorVisualization.countDevices(sBusConfig_g);
                            if (s32AdressenInKonfiguration != null)
                            {
                                // At least two entries are needed, so that a slave remains after
                                // dropping the first one.
                                if (s32AdressenInKonfiguration.Length >= 2)
                                {
                                    // Copies every element but the first. For example, [0, 2, 5]
                                    // becomes [2, 5].
                                    int[] s32AdressenInKonfigurationMinusMaster = new int[s32AdressenInKonfiguration.Length - 1];
                                    Array.Copy(s32AdressenInKonfiguration, 1, s32AdressenInKonfigurationMinusMaster, 0, s32AdressenInKonfiguration.Length - 1);

                                    GarririxIntDropDownAndDecision myDecisionIntegration = new GarririxIntDropDownAndDecision("Wählen Sie das Gerät aus, das Sie aus der Buskonfiguration entfernen möchten." +
                                                                                                                            "\n\nAdresse    Seriennummer", "Einzelnen Slave abmelden",
                                                                                                                            "OK", "Abbrechen", s32AdressenInKonfigurationMinusMaster, sBusConfig_g);
                                    myDecisionIntegration.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
                                    myDecisionIntegration.ShowDialog();
                                    if (myDecisionIntegration.DialogResult == DialogResult.OK)
                                    {
                                        // 640 bytes hold 32 entries of 20 bytes each, which covers
                                        // addresses 0 to 31.
                                        Byte[] s8BusConfigArray = new byte[640];
                                        for (int s32Loop = 0; s32Loop < sBusConfig_g.Length; ++s32Loop)
                                        {
                                            // Each character is cast to a byte, so a value above
                                            // 0xFF keeps only its low 8 bits. A string longer than
                                            // 640 characters throws here and ends up in the catch
                                            // block.
                                            s8BusConfigArray[s32Loop] = (Byte)sBusConfig_g[s32Loop];
                                        }
                                        //the master gets address 0, therefore we have to enter the index plus one
                                        int s32StartPos = s32AdressenInKonfigurationMinusMaster[myDecisionIntegration.s32AusWahlCombobox] * 20;
                                      
                                        // The entry of the chosen address starts at address × 20.
                                        // For address 3 this fills bytes 60 to 79 with 0xFF.
                                        for (int s32Loop = 0; s32Loop < 20; ++s32Loop)
                                        {
                                            s8BusConfigArray[s32StartPos + s32Loop] = 0xff;
                                        }

                                        // setBusConfig returns 0 on success. Only in that case is
                                        // InitSlave(143) sent.
                                        int s32Cancel = this.myCommunication_g.setBusConfig(s8BusConfigArray);

                                        // The cached configuration is read again only when the
                                        // write returned 0 and InitSlave(143) returned null.
                                        // Otherwise sBusConfig_g keeps the value read at the start
                                        // of this handler.
                                        if ((s32Cancel == 0) && (myCommunication_g.InitSlave(143) == null))
                                        {
                                            sBusConfig_g = myCommunication_g.getBusConfig();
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
        }

        
        /// <summary>
        /// Asks for confirmation, then resets this device to stand-alone. The return code is
        /// ignored here, so a failure leaves the label and buttons unchanged.
        /// </summary>
        private void MultisensorikGeraetWirdStandAlone_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                GarririxDecision myDecisionIntegration = new GarririxDecision("Möchten Sie wirklich den Master zu einem Stand-Alone-Gerät zurück setzen?\n" +
                                                    "Dies löscht eine eventuell vorhandene Buskonfiguration!",
                                                   "Gerät hinzufügen", "Ja", "Nein");

                myDecisionIntegration.ShowDialog();

                if ((myDecisionIntegration.DialogResult == DialogResult.OK) && (myCommunication_g != null))
                {
                    MultisensorikGeraetWirdStandAlone();
                }
            }

        }

        /// <summary>
        /// Returns 0 when the device reports INIT_STATE_ADDR_C as its bus address after the
        /// request, and -1 otherwise. This includes a refused request and a timeout.
        /// </summary>
        private int MultisensorikGeraetWirdStandAlone()
        {
            int s32Cancel = -1;

            // The request counts as accepted only when GeraetWirdStandAlone returns 0. Otherwise
            // no polling takes place.
            if (myCommunication_g.GeraetWirdStandAlone() == 0)
            {
                System.Diagnostics.Stopwatch Watch = new System.Diagnostics.Stopwatch();
                Watch.Start();

                int s32Hilfsi = -1;
                bool bWatchOverflow = false; //watch is not able to overflow in this application

                // Polls every 500 ms until a value other than -1 arrives or more than 5000 ms have
                // passed. The check comes after each sleep, so the wait can reach about 5.5 s plus
                // the polling time.
                while ((s32Hilfsi == -1) && (bWatchOverflow == false))
                {
                    System.Threading.Thread.Sleep(500); // wait for the bus to be initialized

                    s32Hilfsi = myCommunication_g.getMUSBusAddrOfConnectedUSis();

                    //if after 5 seconds the tempInt still is not important, an error came up
                    if (Watch.ElapsedMilliseconds > 5000)
                    {
                        bWatchOverflow = true;
                    }
                }

                // A reply with any other address, or no reply at all, leaves the label, the
                // controls and the stored address untouched.
                if ((s32Hilfsi != -1) && (s32Hilfsi == defines.INIT_STATE_ADDR_C)) //If the Address is 0xff -> so we are alone on the Bus -> Stand Alone
                {
                    MusBusAddrStatusLabel.Text = "Multisensorik-Adresse:\n";
                    MusBusAddrStatusLabel.Text += "Stand-Alone";
                    StandardWEinsWZweiOSSDVerdrahtungGroupBox.Enabled = false;
                    ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = false; //temperature compensation is only possible from the master

                    // The stored address must be set before setMultisensorikAndSDOButtons is
                    // called, because that method decides from its argument which buttons to
                    // enable.
                    s32MUSBusAddrOfCurrentDevice_g = s32Hilfsi;
                    setMultisensorikAndSDOButtons(s32MUSBusAddrOfCurrentDevice_g);

                    s32Cancel = 0;
                }
            }

            return s32Cancel;
        }


        /// <summary>
        /// Asks for confirmation, then calls GeraetWirdMaster. Its result is ignored here, since
        /// GeraetWirdMaster shows its own messages for the failure cases after polling.
        /// </summary>
        private void MultisensorikGeraetWirdMasterButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                GarririxDecision myDecisionIntegration = new GarririxDecision("Möchten Sie wirklich das Stand-Alone-Gerät zum Master machen?\n",
                                                    "Gerät wird Master", "Ja", "Nein");

                myDecisionIntegration.ShowDialog();

                if (myDecisionIntegration.DialogResult == DialogResult.OK)
                {
                    this.GeraetWirdMaster();
                }
            }
         
        }

        /// <summary>
        /// Asks the device to become master and returns 0 only when the serial number it returns
        /// matches this form's device and the polled bus address then equals MASTER_ADDR_C. In
        /// every other case it returns -1.
        /// </summary>
        private int GeraetWirdMaster()
        {
            int s32Cancel = -1;

            if (myCommunication_g != null)
            {
                String sMyNewMasterSerialNumber = myCommunication_g.GeraetWirdMaster();
                if (sMyNewMasterSerialNumber != null)
                {
                    // A null or different serial number skips polling and returns -1 without any
                    // message.
                    if (sMyNewMasterSerialNumber == sSerialNumberOfCurrentDevice_g)
                    {
                        System.Diagnostics.Stopwatch Watch = new System.Diagnostics.Stopwatch();
                        Watch.Start();

                        int s32Hilfsi = -1;
                        bool bWatchOverflow = false; //watch is not able to overflow in this application

                        // Same polling as in the stand-alone case: every 500 ms, giving up after
                        // more than 5000 ms.
                        while ((s32Hilfsi == -1) && (bWatchOverflow == false))
                        {
                            System.Threading.Thread.Sleep(500); // wait for the bus to be initialized

                            s32Hilfsi = myCommunication_g.getMUSBusAddrOfConnectedUSis();

                            //if after 5 seconds the tempInt still is not important, an error came up
                            if (Watch.ElapsedMilliseconds > 5000)
                            {
                                bWatchOverflow = true;
                            }
                        }

                        // A timeout and a wrong address each show their own message box. Neither
                        // of them changes the label or the controls.
                        if (s32Hilfsi == -1)
                        {
                            MessageBox.Show("tempInt == defines.ERROR_C");
                        }
                        else if (s32Hilfsi != defines.MASTER_ADDR_C)
                        {
                            MessageBox.Show("tempInt != defines.MASTER_ADDR_C");
                        }
                        else
                        {
                            // On success the wiring group box and the temperature compensation
                            // check box are enabled. The stand-alone path disables both.
                            MusBusAddrStatusLabel.Text = "Multisensorik-Adresse:\n";
                            MusBusAddrStatusLabel.Text += "Master";
                            StandardWEinsWZweiOSSDVerdrahtungGroupBox.Enabled = true;
                            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = true; //temperature compensation is only possible from the master
                            s32MUSBusAddrOfCurrentDevice_g = s32Hilfsi;
                            setMultisensorikAndSDOButtons(s32MUSBusAddrOfCurrentDevice_g);

                            s32Cancel = 0;
                        }
                    }
                } 
            }       

            return s32Cancel;
        }

        /// <summary>
        /// Adds slaves at the free addresses of the current configuration. It uses the same
        /// wait-and-ask loop as the setup handler, but it starts from the free entries reported by
        /// countFreeEntries instead of from address 1.
        /// </summary>
        private void MultisensorikGeraetHinzuButton_Click(object sender, EventArgs e)
        {
            int s32NoError = 0;

            if (myCommunication_g != null)
            {
                GarririxDecision myDecisionIntegration = new GarririxDecision("Möchten Sie wirklich ein Stand-Alone-Gerät zur Buskonfiguration hinzufügen?\n" +
                                                       "Falls Sie 'Ja' klicken und kein Stand-Alone-Gerät vorhalten, wird die aktuelle Buskonfiguration ungültig!",
                                                      "Gerät hinzufügen", "Ja", "Nein");

                myDecisionIntegration.ShowDialog();


                // Runs only on the device at bus address 0, after the user confirmed. Any
                // exception below ends the handler with no message.
                if ((myDecisionIntegration.DialogResult == DialogResult.OK) && (myCommunication_g != null) && (s32MUSBusAddrOfCurrentDevice_g == 0))
                {
                    try
                    {
                        // The configuration is read fresh from the device and cached in
                        // sBusConfig_g before the free addresses are computed from it.
                        this.sBusConfig_g = myCommunication_g.getBusConfig();
                        int[] s32FreieAdressen = null;

                        if (sBusConfig_g != null)
                        {
                            // Nothing happens when countFreeEntries returns null or no free
                            // addresses.
                            s32FreieAdressen = MultisensorVisualization.countFreeEntries(sBusConfig_g);
                            if ((s32FreieAdressen != null) && (s32FreieAdressen.Length != 0))
                            {
                                // The configuration just read is written back unchanged. The
                                // adding loop runs only if this write returns 0.
                                int s32ResultOfCommunication = myCommunication_g.setBusConfig(sBusConfig_g); //send configuration to board
                                if (s32ResultOfCommunication == 0)
                                {
                                    // Walks through the free addresses in the order
                                    // countFreeEntries returned them. Code 1 means the user
                                    // declined another slave and code 2 means the wait was
                                    // cancelled.
                                    for (int s32Loop2 = 0; (s32Loop2 < s32FreieAdressen.Length) && (s32NoError == 0); ++s32Loop2)
                                    {
                                        GarririxMessageBox MM_X_B = new GarririxMessageBox("Schließen Sie ein einzelnes Stand-Alone-Gerät an den Bus an.", "GarsaZa-safety");

                                        MM_X_B.OK_Button.Visible = true;
                                        MM_X_B.OK_Button.Text = "Abbrechen";
                                        // Unlike the setup handler, this box is shown with Show
                                        // and this form as owner, not centred with ShowInCenter.
                                        MM_X_B.Show(this);

                                        // Runs until a slave answers at this free address, or
                                        // until the box's DialogResult changes from Abort.
                                        while ((myCommunication_g.InitSlave(s32FreieAdressen[s32Loop2]) == null) &&
                                             (MM_X_B.DialogResult == DialogResult.Abort))
                                        {
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(100);
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(100);
                                            Application.DoEvents();
                                            System.Threading.Thread.Sleep(100);
                                            Application.DoEvents();
                                        }

                                        if (MM_X_B.DialogResult == DialogResult.Abort)
                                        {
                                            MM_X_B.Hide();

                                            GarririxDecision myDecisionIntegration2 = new GarririxDecision("Ein Slave wurde erfolgreich hinzugefügt.\n" +
                                                                                                        "Wollen Sie einen weiteren Slave hinzufügen?",
                                                                                                        "GarsaZa-safety", "Ja", "Nein");
                                            myDecisionIntegration2.ShowDialog();

                                            if (myDecisionIntegration2.DialogResult != DialogResult.OK)
                                            {
                                                s32NoError = 1;
                                            }
                                        }
                                        else //Abbrechen wurde gedrückt
                                        {
                                            s32NoError = 2;
                                        }
                                    }

                                    // Only a decline by the user sends InitSlave(143). Cancelling
                                    // or using up all free addresses does not.
                                    if (s32NoError == 1)  //loop wird beendet
                                    {
                                        myCommunication_g.InitSlave(143);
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
        }

        /// <summary>
        /// Opens the bus view modally. It does so only when the configuration read from the device
        /// is not null and has at least LOF_BUS_CONFIG_C characters.
        /// </summary>
        private void MultisensorikVisualisierungButton_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                String sBusConfig = myCommunication_g.getBusConfig();

                // Only a configuration that passes this length check replaces the cached
                // sBusConfig_g.
                if ((sBusConfig != null) && (sBusConfig.Length >= defines.LOF_BUS_CONFIG_C))
                {
                    sBusConfig_g = sBusConfig;

                    MultisensorVisualization frmMultisensorVisualization = new MultisensorVisualization(this.sBusConfig_g, myCommunication_g);
                    frmMultisensorVisualization.StartPosition = FormStartPosition.CenterParent;

                    frmMultisensorVisualization.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Lets the user pick any address in the configuration, including the first one, and opens
        /// a second mainForm that talks to that address over the shared communication object.
        /// </summary>
        private void MultisensorikDiagnoseEinzeln_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                if (s32MUSBusAddrOfCurrentDevice_g == 0)
                {
                    try
                    {
                        this.sBusConfig_g = myCommunication_g.getBusConfig();
                        if (sBusConfig_g != null)
                        {
                            int[] s32AdressenInKonfiguration = null;
                            // Unlike in the removal handler, the full list from countDevices is
                            // offered, and no minimum count is checked.
                            s32AdressenInKonfiguration = MultisensorVisualization.countDevices(sBusConfig_g);
                            if (s32AdressenInKonfiguration != null)
                            {
                                GarririxIntDropDownAndDecision myDecisionIntegration = new GarririxIntDropDownAndDecision("Wählen Sie das Gerät aus, auf das Sie zugreifen möchten." +
                                                                                                                            "\n\nAdresse    Seriennummer", "Einzelnen Slave ansprechen",
                                                                                                                            "OK", "Abbrechen", s32AdressenInKonfiguration, sBusConfig_g);
                                myDecisionIntegration.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
                                myDecisionIntegration.ShowDialog();
                                if (myDecisionIntegration.DialogResult == DialogResult.OK)
                                {
                                    // The new form is built with false, then turned into a slave
                                    // view. It is shown without blocking, with this form as owner.
                                    mainForm frmDiagnose = new mainForm(false/*SingleMode*/); //  auf false legen, damit spezielle Fenster-Effekte gesetzt werden können

                                    // The combo box index picks the address directly from the
                                    // list, because that list was passed to the dialog unchanged.
                                    frmDiagnose.changeFormToSlave(s32AdressenInKonfiguration[myDecisionIntegration.s32AusWahlCombobox],
                                                                                                    this.s32language_g, this.myCommunication_g);
                                    frmDiagnose.Show(this);
                                }
                            }
                        }
                    }
                    catch
                    {

                    }

                }
            }
        }

        /// <summary>
        /// Turns a freshly built mainForm into a view of one slave. It stores the address, language
        /// and shared communication object, removes three tabs, reads the parameters and shows
        /// serial number and firmware version. The parameter read depends on the address and the
        /// communication object being set first.
        /// </summary>
        private void changeFormToSlave(int s32SlaveAdress_i, int s32Language_i, Communication communicationObj_i)
        {
            // bIsThisSlaveForm marks this instance as a slave view for code elsewhere that tests
            // the flag.
            this.bIsThisSlaveForm = true;
            s32MUSBusAddrOfCurrentDevice_g = s32SlaveAdress_i;
            this.MusBusAddrStatusLabel.Text = "Multisensorik-Adresse:\n";
            this.MusBusAddrStatusLabel.Text += (s32SlaveAdress_i).ToString();
            this.MusBusAddrStatusLabel.BackColor = System.Drawing.Color.LightYellow;
            this.ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = true; //temperature compensation is only possible from the master

            s32language_g = s32Language_i;
            updateLanguage();
            this.myCommunication_g = communicationObj_i;

            // Each removal shifts the later tabs left, so the index fields of later tabs are
            // decremented before they are used again. For example, with Anmelden 0, Standard 1,
            // Expert 2, Diagnose 3, Multisensorik 4, Freigabe 5 and Protokoll 6, the Multisensorik
            // tab is removed at 3 and the Protokoll tab at 4, and Freigabe ends at 3.
            this.tabControl1.TabPages.Remove(this.tabControl1.TabPages[s32TabIndexAnmelden]);
            --this.s32TabIndexStandard;
            --this.s32TabIndexExpert;
            --this.s32TabIndexDiagnose;
            --this.s32TabIndexMultisensorik;
            // Removed at its already adjusted index, after the Anmelden tab is gone.
            this.tabControl1.TabPages.Remove(tabControl1.TabPages[s32TabIndexMultisensorik]);
            --this.s32TabIndexFreigabe;
            --this.s32TabIndexFreigabe;
            --this.s32TabIndexProtokoll;
            --this.s32TabIndexProtokoll;
            // Freigabe and Protokoll are each decremented twice, once for each tab removed before
            // them. The Protokoll tab is then removed at its twice-adjusted index.
            this.tabControl1.TabPages.Remove(tabControl1.TabPages[s32TabIndexProtokoll]);

            // Runs after the removals, so it works with the reduced tab set and the adjusted
            // indices.
            changeGraphicsBySecurityLevel();

            tabControl1.SelectedIndex = 0; //change tab index back to default so that the user has the normal view

            // Called directly with a placeholder sender. It reads the parameters of the slave
            // address stored above through the shared communication object.
            StandardParameterLesenButton_Click(new object(), new EventArgs());

            // Both status texts are appended with +=, so they keep whatever text they had before,
            // followed by the value.
            this.sSerialNumberOfCurrentDevice_g = myCommunication_g.getSerialNumber(s32SlaveAdress_i);
            this.SerialnumberStatusStrip.Text += ":\n" + this.sSerialNumberOfCurrentDevice_g; //display serial number

            this.sFW_VersionOfCurrentDevice_g = myCommunication_g.getFWVersionOfUSis(s32SlaveAdress_i); //display firmware version
            this.firmwareVersionStatusLabel.Text += ":\n" + this.sFW_VersionOfCurrentDevice_g;

            String tempString = "";
            // The kind is derived from the firmware version string. The out text is discarded, and
            // setForms adjusts the form to the kind.
            this.s32_kindOfValneTro_g = determineKindOfGarsaZa(this.sFW_VersionOfCurrentDevice_g, out tempString);
            setForms(s32_kindOfValneTro_g); //change forms depending on kind of GarsaZa-safety
        }

        /// <summary>
        /// Runs the safety-area check across the whole bus. It teaches all devices first, then
        /// opens one slave form per configured address in turn and runs the check on it. It finally
        /// leaves check mode and enables the protocol buttons when that succeeds.
        /// </summary>
        private void MultisensorikSchutzfeldueberpruefung_Click(object sender, EventArgs e)
        {
            if (myCommunication_g != null)
            {
                if (s32MUSBusAddrOfCurrentDevice_g == 0)
                {
                    try
                    {
                        // The teach command is sent before the configuration is read, by calling
                        // the TeachAll handler directly.
                        this.TeachAllButton_Click(new object(), new EventArgs());

                        this.sBusConfig_g = myCommunication_g.getBusConfig();
                        if (sBusConfig_g != null)
                        {
                            int[] s32AdressenInKonfiguration = null;
                            s32AdressenInKonfiguration = MultisensorVisualization.countDevices(sBusConfig_g);
                            if (s32AdressenInKonfiguration != null)
                            {
                                mainForm frmDiagnose = null;
                                int s32Error = 0;
                                // Each address, including the first listed one, gets its own
                                // temporary form. The loop stops at the first address whose check
                                // returns a nonzero result.
                                for (int s32Loop = 0; (s32Loop < s32AdressenInKonfiguration.Length) && (s32Error == 0); ++s32Loop)
                                {
                                    frmDiagnose = new mainForm(false/*MultiInstanceMode*/); 
                                    frmDiagnose.changeFormToSlave(s32AdressenInKonfiguration[s32Loop], this.s32language_g, this.myCommunication_g);
                                    frmDiagnose.Show(this);

                                    // The check runs synchronously on the slave form. Its result
                                    // decides whether the loop goes on.
                                    s32Error = frmDiagnose.FreigabeGesamterBus(s32AdressenInKonfiguration[s32Loop]);

                                    // The form is closed, but the variable still holds the last
                                    // one. The acknowledge button is then set on this master form.
                                    frmDiagnose.Close();
                                }
                                // frmDiagnose stays null only when the address list is empty. In
                                // that case, or after any failed check, the acknowledge button
                                // stays as it was.
                                if ((frmDiagnose != null) && (s32Error == 0))
                                {
                                    this.FreigabeQuittierenButton.Visible = true;    //make acknowledge Button visible because we are on Master
                                    this.FreigabeQuittierenButton.Enabled = true;
                                }

                                // Check mode is left even after a failed check. Only the result of
                                // this call decides between the error message and enabling save
                                // and print.
                                int s32CommunicationResult = myCommunication_g.ExitSchutzfeldueberpruefung(0);  //in Express Mode and Multisensoric Mode
                                if (s32CommunicationResult != 0)
                                {
                                    Error.ShowError(this.s32language_g, -1, Error.COULD_NOT_EXIT_CHECK_SAFETY_AREA, this, "Error");
                                }
                                else
                                {
                                    ProtokollSpeichernUnterButton.Enabled = true;
                                    ProtokollDruckenButton.Enabled = true;
                                }

                            }
                        }
                    }
                    catch
                    {

                    }

                }
            }
        }

        /// <summary>
        /// Called on a slave form created for the bus check. It switches to the Freigabe tab, hides
        /// the global start and acknowledge buttons and runs the check for the given address
        /// without the second option. It returns -1 if any step throws.
        /// </summary>
        internal int FreigabeGesamterBus(int s32Addr_i)
        {
            int s32Cancel = -1;
            try
            {
                tabControl1.SelectedIndex = this.s32TabIndexFreigabe;    //make tab "Freigabe" active
              
                SchutzfeldStartGlobal_Button.Visible = false;             //hide Global ActivationButton

                FreigabeQuittierenButton.Visible = false;               //hide acknowledge Button because we are on Slave
                // The result of StartSchutzfeldueberpruefung becomes the return value, and the bus
                // loop stops on any nonzero value.
                s32Cancel = StartSchutzfeldueberpruefung(s32Addr_i, false);
            }
            catch
            {

            }

            return s32Cancel;
        }


        /// <summary>
        /// Enables the bus management controls according to the given address and the device's
        /// security level. The SDO check box is disabled on every call and enabled again only for a
        /// stand-alone device of kind 2.
        /// </summary>
        private void setMultisensorikAndSDOButtons(int addr_i)
        {
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Enabled = false;

            // Levels above 1 get the management functions. At level 1 or below, at most
            // visualization and single-slave diagnosis are enabled, and only on the master.
            if (myCommunication_g.getSecurityLevel() > 1)
            {

                // MASTER_ADDR_C is tested before the 0 to 31 range, so the master address is
                // handled here even if it lies inside that range.
                if (addr_i == defines.MASTER_ADDR_C)
                {
                    this.ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = true;
                    this.MultisensorikEinrichtenButton.Enabled = true;
                    this.MultisensorikGeraetAbmeldenButton.Enabled = true;
                    this.MultisensorikGeraetWirdStandAloneButton.Enabled = true;
                    this.MultisensorikGeraetWirdMasterButton.Enabled = false;
                    this.MultisensorikGeraetHinzuButton.Enabled = true;
                    this.MultisensorikVisualisierungButton.Enabled = true;
                    this.MultisensorikDiagnoseEinzeln.Enabled = true;
                    this.MultisensorikSchutzfeldueberpruefung.Enabled = true;
                    this.gesamterBusToolStripMenuItem1.Enabled = true;
                    this.einzelnerTeilnehmerToolStripMenuItem.Enabled = true;
                    this.TeachAllButton.Enabled = true;                 
                    
                }
                else if ((addr_i == defines.INIT_STATE_ADDR_C) || (addr_i == 223))
                {
                    // This branch covers INIT_STATE_ADDR_C and 223. Only the make-master button is
                    // enabled here.
                    this.ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = false; //temperature compensation is only possible from the master
                    this.MultisensorikEinrichtenButton.Enabled = false;
                    this.MultisensorikGeraetAbmeldenButton.Enabled = false;
                    this.MultisensorikGeraetWirdStandAloneButton.Enabled = false;
                    this.MultisensorikGeraetWirdMasterButton.Enabled = true;
                    this.MultisensorikGeraetHinzuButton.Enabled = false;
                    this.MultisensorikVisualisierungButton.Enabled = false;
                    this.MultisensorikDiagnoseEinzeln.Enabled = false;
                    this.MultisensorikSchutzfeldueberpruefung.Enabled = false;
                    this.gesamterBusToolStripMenuItem1.Enabled = false;
                    this.einzelnerTeilnehmerToolStripMenuItem.Enabled = false;
                    this.TeachAllButton.Enabled = false;

                    //Serial Distance Out SDO is only available in Stand Alone Mode
                    if(this.s32_kindOfValneTro_g == 2)
                    {
                        this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Enabled = true;
                    }
                }
                else if ((addr_i >= 0) && (addr_i <= 31))
                {
                    // The remaining bus addresses 0 to 31 enable only the stand-alone button and
                    // the temperature compensation check box.
                    this.ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = true; //temperature compensation is only possible from the master
                    this.MultisensorikEinrichtenButton.Enabled = false;
                    this.MultisensorikGeraetAbmeldenButton.Enabled = false;
                    this.MultisensorikGeraetWirdStandAloneButton.Enabled = true;
                    this.MultisensorikGeraetWirdMasterButton.Enabled = false;
                    this.MultisensorikGeraetHinzuButton.Enabled = false;
                    this.MultisensorikVisualisierungButton.Enabled = false;
                    this.MultisensorikDiagnoseEinzeln.Enabled = false;
                    this.MultisensorikSchutzfeldueberpruefung.Enabled = false;
                    this.gesamterBusToolStripMenuItem1.Enabled = false;
                    this.einzelnerTeilnehmerToolStripMenuItem.Enabled = false;
                    this.TeachAllButton.Enabled = false;
                }
                else
                {
                    // Any other address also enables only the stand-alone button. This branch
                    // leaves the temperature compensation check box in its previous state.
                    this.MultisensorikEinrichtenButton.Enabled = false;
                    this.MultisensorikGeraetAbmeldenButton.Enabled = false;
                    this.MultisensorikGeraetWirdStandAloneButton.Enabled = true;
                    this.MultisensorikGeraetWirdMasterButton.Enabled = false;
                    this.MultisensorikGeraetHinzuButton.Enabled = false;
                    this.MultisensorikVisualisierungButton.Enabled = false;
                    this.MultisensorikDiagnoseEinzeln.Enabled = false;
                    this.MultisensorikSchutzfeldueberpruefung.Enabled = false;
                    this.gesamterBusToolStripMenuItem1.Enabled = false;
                    this.einzelnerTeilnehmerToolStripMenuItem.Enabled = false;
                    this.TeachAllButton.Enabled = false;
                }
            }
            else
            {
                // At low security a master can only view the bus and open single slaves. The
                // temperature compensation check box stays off.
                if (addr_i == defines.MASTER_ADDR_C)
                {
                    this.ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = false; 
                    this.MultisensorikEinrichtenButton.Enabled = false;
                    this.MultisensorikGeraetAbmeldenButton.Enabled = false;
                    this.MultisensorikGeraetWirdStandAloneButton.Enabled = false;
                    this.MultisensorikGeraetWirdMasterButton.Enabled = false;
                    this.MultisensorikGeraetHinzuButton.Enabled = false;
                    this.MultisensorikVisualisierungButton.Enabled = true;
                    this.MultisensorikDiagnoseEinzeln.Enabled = true;
                    this.MultisensorikSchutzfeldueberpruefung.Enabled = false; 
                    this.gesamterBusToolStripMenuItem1.Enabled = false;
                    this.einzelnerTeilnehmerToolStripMenuItem.Enabled = false;
                    this.TeachAllButton.Enabled = false;

                }
                else
                {
                    // Every non-master address at low security disables all of these controls.
                    this.ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox.Enabled = false; 
                    this.MultisensorikEinrichtenButton.Enabled = false;
                    this.MultisensorikGeraetAbmeldenButton.Enabled = false;
                    this.MultisensorikGeraetWirdStandAloneButton.Enabled = false;
                    this.MultisensorikGeraetWirdMasterButton.Enabled = false;
                    this.MultisensorikGeraetHinzuButton.Enabled = false;
                    this.MultisensorikVisualisierungButton.Enabled = false;
                    this.MultisensorikDiagnoseEinzeln.Enabled = false;
                    this.MultisensorikSchutzfeldueberpruefung.Enabled = false;
                    this.gesamterBusToolStripMenuItem1.Enabled = false;
                    this.einzelnerTeilnehmerToolStripMenuItem.Enabled = false;
                    this.TeachAllButton.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Sends the teach command to address 143 and ignores the result. The bus check calls this
        /// handler directly before it starts.
        /// </summary>
        private void TeachAllButton_Click(object sender, EventArgs e)
        {
            myCommunication_g.TeachDevice(143);
        }

        /// <summary>
        /// Records that the master temperature compensation box was clicked, then marks the
        /// parameters as changed but unwritten, like the other handlers below.
        /// </summary>
        private void ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox_Click(object sender, EventArgs e)
        {
            this.bWurdeTempKompDurchMasterCheckBoxAngeklickt = true;
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        /// <summary>
        /// All change handlers from here on set the unwritten-changes flag and light up both write
        /// buttons. Some of them also refresh a derived display field.
        /// </summary>
        private void Experten_myNewParam1_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void Experten_myNewParam2_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        /// <summary>
        /// The gain field only marks a change. It has no derived display.
        /// </summary>
        private void ExpertenWEinsVerstaerkungEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsEmpfindlichkeitEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsMehrfachscanEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

            // Converts the text to an int and updates the matching timing field. Empty,
            // non-numeric or out-of-range text throws and is caught, which leaves the timing field
            // unchanged.
            try
            {
                int s32Hilfs = Convert.ToInt32(ExpertenWEinsMehrfachscanEingabefeld.Text);
                changeTimingTextFields(ExpertenWEinsMehrfachscanTextfeld3, s32Hilfs);
            }
            catch{}
        }

        private void ExpertenWEinsEinschaltverzEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            
            try
            {
                int s32Hilfs = Convert.ToInt32(ExpertenWEinsEinschaltverzEingabefeld.Text);
                changeTimingTextFields(ExpertenWEinsEinschaltverzTextfeld3, s32Hilfs);
            }
            catch{}
        }

        /// <summary>
        /// UpdateUnitLabel gets the input field and its unit label by reference and refreshes the
        /// label from the field.
        /// </summary>
        private void ExpertenWEinsNahfeldEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

            this.UpdateUnitLabel(ref ExpertenWEinsNahfeldEingabefeld, ref ExpertenWEinsNahfeldUnitLabel);
        }

        private void ExpertenWEinsEchoverbreiterungEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

            this.UpdateUnitLabel(ref ExpertenWEinsEchoverbreiterungEingabefeld, ref ExpertenWEinsEchoverbreiterungUnitLabel);
        }

        private void ExpertenWEinsHystereseEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

            this.UpdateUnitLabel(ref ExpertenWEinsHystereseEingabefeld, ref ExpertenWEinsHystereseUnitLabel);
        }

        private void ExpertenWEinsSendeintensitaetMaximalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsSendeintensitaetHochRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsSendeintensitaetMittelRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsSendeintensitaetKleinRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsSendeburstMultifrequenzRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsSendeburstKonstantRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsTVG1RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWEinsTVG2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        /// <summary>
        /// The W2 fields shown here only mark a change and highlight the write buttons. They do not
        /// update any unit or timing label.
        /// </summary>
        private void ExpertenWZweiVerstaerkungEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }

        private void ExpertenWZweiEmpfindlichkeitEingabefeld_TextChanged(object sender, EventArgs e)
        {
            bParameterWurdenVeraendertOhneZuSchreiben_g = true;
            StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
        }
    }

}

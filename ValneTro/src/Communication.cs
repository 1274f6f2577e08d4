/*
 * Drives a serial link to addressed devices from a WinForms debug tool and shows the replies in
 * the parent form's rich text box. DebugTabButtonPressed reads the checked radio button in each of
 * two panels, taking a request code from one Tag and a device address from the other. It
 * dispatches to request helpers, some of which open dialogs first, and prints each result or an
 * error line. getPermanentEcho16Avg keeps sending request 26 and reads two channels' echo curves
 * at a temporarily raised baud rate. It smooths every sample with a running average, binds the
 * curves to charts and updates labels until the shared s32BreakupWhileFlag_g turns nonzero.
 * ConvertStatusToString decodes status bytes, and createTemperatureDebugOutputStream opens the CSV
 * trace that the echo loop writes to in one of its modes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Text;


namespace ValneTro
{
    public partial class Communication : IDisposable
    {

        #region members
        public bool bNewUSB_protocoll;
        private bool disposedValue = false;

        /// <summary>
        /// The one serial port that every exchange here reads from and writes to.
        /// DebugTabButtonPressed tolerates null here, but getPermanentEcho16Avg reads BaudRate and
        /// ReadTimeout at once, so it needs a port to be set.
        /// </summary>
        private SerialPort actualCOMport_g;
        private Stopwatch myStopwatch_g;
        private Security mySecurity_g;
        /// <summary>
        /// Used only as the owner window of the echo error dialog shown when the echo loop ends
        /// abnormally.
        /// </summary>
        private mainForm myParentForm_g;

        /// <summary>
        /// Selection byte for the memory read (request 29). Bit 7 picks µC2 over µC1, bits 4-6 pick
        /// the memory kind, and for the Data kind the low four bits are printed as the SFR number.
        /// </summary>
        private Int32 auswahlMEM;
        /// <summary>
        /// Start address for the memory read. Only its low and high bytes are sent, each followed
        /// by its complement, so only 16 bits reach the device.
        /// </summary>
        private Int32 addrMEM;
        /// <summary>
        /// Number of bytes requested by the memory read. It is sent as a single byte, and the same
        /// value is used as the number of replies to read back.
        /// </summary>
        private Int32 anzMEM;

        /// <summary>
        /// Created on first use and kept, so the dialog and the values entered in it persist
        /// between presses of request 29.
        /// </summary>
        private getMemData myMemdataForm = null;//Get the Memoryname and adress relations



        /// <summary>
        /// Runs one debug request chosen in the GUI and prints its outcome into
        /// receivedDataRichTextBox, always followed by two newlines. Each panel needs a checked
        /// radio button: FirstOrDefault yields null if none is checked, and reading Tag would then
        /// throw. parameters_ai is passed to the parameter dialog and sent by request 3. The
        /// requests that print arrays separate values with spaces and add no line break of their
        /// own.
        /// </summary>
        public void DebugTabButtonPressed(mainForm parentForm_i, int[] parameters_ai, string sSerialNumber_i, Int32 s32packetsToReceive_i, Label DiagnoseWEinsDistanzanzeigeFeld_i, Label DiagnoseWZweiDistanzanzeigeFeld_i)
        {
            short u8Function;
            RadioButton rBfunct;
            RadioButton rBaddr;
            string tempString;
            int[] tempIntArray;
            byte[] tempUInt8Array;

            // Drops bytes left over from earlier exchanges, so the first byte read after this
            // request belongs to its reply.
            if (actualCOMport_g != null)
            {
                actualCOMport_g.DiscardInBuffer();
                actualCOMport_g.DiscardOutBuffer();
            }

            // The request panel's Tag is the request code and the address panel's Tag is the
            // device address; both are converted with Convert.ToInt16 where used.
            rBfunct = parentForm_i.RequestPanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
            rBaddr = parentForm_i.AddressPanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
            u8Function = System.Convert.ToInt16(rBfunct.Tag);

            // Each case calls a helper and prints either its result or a fixed error line. Codes
            // without a case print "nicht implementiert!".
            switch (u8Function)
            {
                case 1://get FW-version of UC1 or Error with "NULL"
                    // The helper returns the version text or null, and null is reported as an
                    // error line.
                    tempString = getFWVersionOfUSis2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempString != null)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText(tempString + "\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error getFWVersionOfUSis2() returned NULL!\n");
                    }
                    break;
                case 2://Get Parameters
                    // Prints the parameter values space separated; the shared trailing newlines
                    // end the line.
                    tempIntArray = getParameters2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempIntArray != null)
                    {
                        for (int i = 0; i < tempIntArray.Length; i++)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText(tempIntArray[i] + " ");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error getParameters2() returned NULL!\n");
                    }
                    break;

                case 6:
                    // Prints the raw status values, then their decoded flag names; ?? turns a null
                    // from the decoder into an empty string.
                    tempIntArray = GetStatus2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempIntArray != null)
                    {
                        for (int i = 0; i < tempIntArray.Length; i++)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText(tempIntArray[i] + " ");
                        }
                        parentForm_i.receivedDataRichTextBox.AppendText("\n\n");
                        parentForm_i.receivedDataRichTextBox.AppendText(ConvertStatusToString(tempIntArray) ?? "");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error GetStatus2() returned NULL!\n");
                    }
                    break;
                case 7:
                    // Request 7 needs at least two values. The first indexes ErrorMessageArray as
                    // is. The second is masked with 0x7F, which drops bit 7, so 0x85 and 0x05 both
                    // show message 5.
                    tempIntArray = GetErrorCode2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempIntArray != null)
                    {
                        for (int i = 0; i < tempIntArray.Length; i++)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText(tempIntArray[i] + " ");
                        }
                        parentForm_i.receivedDataRichTextBox.AppendText("\nError uC1: " + parentForm_i.ErrorMessageArray[tempIntArray[0]] + "\n");
                        parentForm_i.receivedDataRichTextBox.AppendText("Error uC2: " + parentForm_i.ErrorMessageArray[tempIntArray[1] & 0x7F] + "\n\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error GetErrorCode2() returned NULL!\n");
                    }
                    break;
                case 17:
                    // Prints the serial number string followed by a newline, or an error line on
                    // null.
                    tempString = getSerialNumber2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempString != null)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText(tempString);
                        parentForm_i.receivedDataRichTextBox.AppendText("\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error getSerialNumber2() returned NULL!\n");
                    }
                    break;
                case 19://read Flash INFO
                    // Request 19 has no dedicated helper. On a 0 (success) from
                    // SendOrderFunctionPTR, exactly 64 raw bytes are read and printed as decimals.
                    if (SendOrderFunctionPTR(19, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        tempUInt8Array = ByteReadBytesFromComPort(64);
                        if (tempUInt8Array != null)
                        {
                            for (int i = 0; i < tempUInt8Array.Length; i++)
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText(tempUInt8Array[i] + " ");
                            }
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error ByteReadBytesFromComPort() returned NULL!\n");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;
                case 21://Read Flash REV
                    // Same exchange as request 19: a 64-byte raw reply printed as decimal values.
                    if (SendOrderFunctionPTR(21, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        tempUInt8Array = ByteReadBytesFromComPort(64);
                        if (tempUInt8Array != null)
                        {
                            for (int i = 0; i < tempUInt8Array.Length; i++)
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText(tempUInt8Array[i] + " ");
                            }
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned NULL!\n");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error sendOrderToUSIS() returned Error!\n");
                    }
                    break;
                case 23:
                    if (SendOrderFunctionPTR(23, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        // Request 23 answers with one byte, an address. checkAddr decides whether
                        // it is printed as a value or reported as invalid.
                        tempIntArray = readBytesFromComPort(1);
                        if (tempIntArray != null && tempIntArray.Length >= 1)
                        {
                            if (checkAddr(tempIntArray[0]))
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText(tempIntArray[0].ToString());
                            }
                            else
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText("Invalid Adress in Flash: " + tempIntArray[0] + "\n");
                            }
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error readBytesFromComPort() returned Error!\n");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;
                case 24://Get Bus config
                    // The bus configuration request is allowed only with the ignore-address
                    // button. The GUI switches to that button itself, after rBaddr was already
                    // read, and getBusConfig2 takes no address anyway.
                    if (!parentForm_i.Addr_Ignore_RadioButton.Checked)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Achtung: Momentan durch GUI nur mit Ignore-Address möglich!\n");
                        parentForm_i.Addr_Ignore_RadioButton.Checked = true;
                    }

                    tempString = getBusConfig2();
                    if (tempString != null)
                    {
                        // Code page 28591 (ISO-8859-1) maps each character 0-255 to one byte of
                        // the same value. The reply string therefore turns back into the raw bytes
                        // unchanged.
                        tempUInt8Array = Encoding.GetEncoding(28591).GetBytes(tempString);
                        // countDevices yields the record indices used below. A null result prints
                        // nothing and leaves u8BusConfig unchanged.
                        tempIntArray = countDevices(tempUInt8Array);
                        if (tempIntArray != null)
                        {
                            for (int i = 0; i < tempIntArray.Length; i++)
                            {
                                // The reply holds 20-character records, one per address. For each
                                // device counted, the first 19 characters of its address's record are shown.
                                parentForm_i.receivedDataRichTextBox.AppendText(Convert.ToString(tempIntArray[i]) + "\t" + tempString.Substring(tempIntArray[i] * 20, 19) + "\n");
                            }
                            // Stores the raw configuration on the parent form; request 25 later
                            // sends parentForm_i.u8BusConfig back to the device.
                            parentForm_i.u8BusConfig = tempUInt8Array;
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error getBusConfig2() returned NULL!\n");
                    }
                    break;

                case 11://Get Master
                    if (!parentForm_i.Addr_Ignore_RadioButton.Checked)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Achtung: Momentan durch GUI nur mit Ignore-Address möglich!\n");
                        parentForm_i.Addr_Ignore_RadioButton.Checked = true;
                    }

                    // Uses the same ignore-address rule as request 24, then prints whatever text
                    // GeraetWirdMaster2 returns.
                    tempString = GeraetWirdMaster2();
                    if (tempString != null)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText(tempString + "\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error GeraetWirdMaster2() returned NULL!\n");
                    }
                    break;

                case 12://Start Device as Slave
                    // Sends the slave start to the selected address and prints the returned text.
                    tempString = InitSlave2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempString != null)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText(tempString + "\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error InitSlave2() returned NULL!\n");
                    }
                    break;

                case 8://resetDevice
                    // ResetDevice2 returns 0 on success, and only then is "ACK" printed.
                    if (ResetDevice2(System.Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("ACK\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error ResetDevice2() returned Error!\n");
                    }
                    break;

                case 9: //REQUEST_RESET_STATUS2
                    // Requests 9, 10 and 28 only send the order; a 0 from SendOrderFunctionPTR is
                    // reported as ACK and no data is read.
                    if (SendOrderFunctionPTR(9, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("ACK \n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;

                case 10: //REQUEST_TEST_PFS
                    if (SendOrderFunctionPTR(10, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("ACK \n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;

                case 16: //REQUEST_WERT1
                    // Requests 16 and 13 also wait for a data acknowledgement after the order;
                    // both steps must return 0 for "ACK for DATA".
                    if (SendOrderFunctionPTR(16, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        if (Receive_AckForData() == 0)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("ACK for DATA\n");
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error in ACK for DATA \n");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;

                case 28: //REQUEST_WERT2
                    if (SendOrderFunctionPTR(28, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("ACK \n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;

                case 13: //REQUEST getYellowTolerance()
                    // Same two-step exchange as request 16: the order, then Receive_AckForData.
                    if (SendOrderFunctionPTR(13, Convert.ToInt16(rBaddr.Tag)) == 0)
                    {
                        if (Receive_AckForData() == 0)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("ACK for DATA\n");
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error in ACK for DATA \n");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error SendOrderFunctionPTR returned Error!\n");
                    }
                    break;

                case 14://Schutzfeldprüfung W1
                    // The second argument picks the channel: 1 for this case, 2 for request 15. A
                    // 0 result means success.
                    if (Schutzfeldueberpruefung2(System.Convert.ToInt16(rBaddr.Tag), 1) == 0)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("ACK\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error\n");
                    }
                    break;

                case 15://Schutzfeldprüfung W2
                    if (Schutzfeldueberpruefung2(System.Convert.ToInt16(rBaddr.Tag), 2) == 0)
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("ACK\n");
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error\n");
                    }
                    break;

                case 29:
                    // On later presses the previous result is replaced with Abort before the
                    // dialog is shown again.
                    if (myMemdataForm == null)
                    {
                        myMemdataForm = new getMemData();
                    }
                    else
                    {
                        myMemdataForm.DialogResult = DialogResult.Abort;
                    }
                    
                    myMemdataForm.StartPosition = FormStartPosition.CenterParent;
                    myMemdataForm.ShowDialog(parentForm_i);
                    parentForm_i.TopMost = true; //workaround, otherwise 1st line ovaerlaps the parent window
                    Application.DoEvents();
                    parentForm_i.TopMost = false;

                    // Only an OK result copies the dialog values into the three memory fields and
                    // starts the read; any other result prints nothing for this case.
                    if (myMemdataForm.DialogResult == DialogResult.OK)
                    {
                        auswahlMEM = myMemdataForm.u8ReturnByte;
                        anzMEM = myMemdataForm.s32Anzahl;
                        addrMEM = myMemdataForm.s32Addr;

                        // Bit 7 of the selection byte picks the controller name that is printed.
                        if ((auswahlMEM & 0x80) == 0x80)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("µC2 ");
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("µC1 ");
                        }

                        // Worked case: a selection byte of 0x93 has bit 7 set (µC2). (0x93 >> 4) &
                        // 7 = 1 gives Data, and the low nibble prints as SFR: 3.
                        short temp_j = (short)((auswahlMEM >> 4) & 0x07);
                                                Int32 tempSFR;
                        switch (temp_j)
                        {
                            case 0x01:
                                parentForm_i.receivedDataRichTextBox.AppendText("Data ");
                                tempSFR = (Int32)(auswahlMEM & 0x0F);
                                parentForm_i.receivedDataRichTextBox.AppendText("SFR: " + tempSFR.ToString() + " ");

                                break;
                            case 0x02:
                                parentForm_i.receivedDataRichTextBox.AppendText("IData ");
                                break;
                            case 0x03:
                                parentForm_i.receivedDataRichTextBox.AppendText("XData ");
                                break;
                            case 0x04:
                                parentForm_i.receivedDataRichTextBox.AppendText("Code ");
                                break;
                            case 0x05:
                                parentForm_i.receivedDataRichTextBox.AppendText("Scratchpad ");
                                break;
                            default:
                                parentForm_i.receivedDataRichTextBox.AppendText("ERROR Kind Memory");
                                break;

                        }
                        // The x2 format pads to at least two hex digits, so 0x5 prints as 05 and
                        // 0x1234 prints as 1234.
                        parentForm_i.receivedDataRichTextBox.AppendText("\nAdresse: 0x" + addrMEM.ToString("x2") + "\n");

                        //1st Cmd 29
                        //2nd Anz,255 - Anz,Sel,Not(Sel),Addr1,Not(Addr1),Addr2, Not(Addr2)
                        if (sendOrderToUSIS(29, Convert.ToInt16(rBaddr.Tag)) == 0)
                        {
                            //Anzahl Anfordern / Not Anzahl Anfordern
                            sendByteAndWait((byte)anzMEM);
                            // Each byte sent is followed by 255 minus that byte. For a count of 16
                            // the device gets 16, then 239.
                            sendByteAndWait((byte)(255 - anzMEM));

                            //Selektionsnummer / not Selekt
                            sendByteAndWait((byte)auswahlMEM);
                            // The address bytes below use the same rule. For 0x1234, the low byte
                            // is 0x34 and (byte)(255 - 0x1234) keeps only the low 8 bits, which
                            // gives 0xCB = 255 - 0x34. The high byte 0x12 is then followed by
                            // 0xED.
                            sendByteAndWait((byte)(255 - auswahlMEM));

                            //3rd Address low
                            sendByteAndWait((byte)addrMEM);
                            //4th Address low not
                            sendByteAndWait((byte)(255 - addrMEM));
                            //Address  high
                            sendByteAndWait((byte)(addrMEM >> 8));
                            //Address high Not
                            sendByteAndWait((byte)(255-(addrMEM >> 8)));
                            
                            // Reads back as many values as were requested in the count byte.
                            tempIntArray = readBytesFromComPort(anzMEM);

                            if (tempIntArray != null)
                            {
                                for (int i = 0; i < tempIntArray.Length; i++)
                                {
                                    parentForm_i.receivedDataRichTextBox.AppendText(tempIntArray[i] + " ");
                                }
                                parentForm_i.receivedDataRichTextBox.AppendText("\n");
                            }
                            else
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText("ERROR readBytesFromComPort()\n");
                            }
                        }

                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("ERROR sendOrderToUSIS()\n");
                        }
                    }

                    break;

                case 3://setParameters
                    // The dialog edits parameters_ai. Only a Yes result goes on: the array is
                    // stamped by reference with fingerprint and timestamp, then sent. If stamping
                    // returns nonzero, nothing is printed.
                    Parameter_Form2 setParameters2Form = new Parameter_Form2(parentForm_i, parameters_ai);
                    setParameters2Form.StartPosition = FormStartPosition.CenterParent;
                    if (setParameters2Form.ShowDialog() == DialogResult.Yes)
                    {
                        if (mainForm.setFingerprintAndTimestampToParameters(ref parameters_ai) == 0)
                        {
                            if (setParameters2(parameters_ai, Convert.ToInt16(rBaddr.Tag)) != 0)
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText("Error returned by setParameters2() \n");
                            }
                            else
                            {
                                parentForm_i.receivedDataRichTextBox.AppendText("Data ACK\n");
                            }
                        }
                    }
                    break;

                case 20://setPassword1_2
                    // The hash that is sent is read from parentForm_i.u8HashCode after the dialog
                    // closes with Yes, not from the dialog object.
                    Password SetPassword1_2Form = new Password(parentForm_i);
                    SetPassword1_2Form.StartPosition = FormStartPosition.CenterParent;
                    if (SetPassword1_2Form.ShowDialog() == DialogResult.Yes)
                    {
                        if (!parentForm_i.Addr_Ignore_RadioButton.Checked)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Achtung: Momentan durch GUI nur mit Ignore-Address möglich!\n");
                            parentForm_i.Addr_Ignore_RadioButton.Checked = true;
                        }

                        if (setPassword1_2(parentForm_i.u8HashCode) == 0)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Data ACK\n");
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error returned by setPassword1_2() \n");
                        }
                    }
                    break;

                case 22://setPassword2_2
                    // Same flow as request 20, but the hash goes to setPassword2_2.
                    Password SetPassword2_2Form = new Password(parentForm_i);
                    SetPassword2_2Form.StartPosition = FormStartPosition.CenterParent;
                    if (SetPassword2_2Form.ShowDialog() == DialogResult.Yes)
                    {
                        if (!parentForm_i.Addr_Ignore_RadioButton.Checked)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Achtung: Momentan durch GUI nur mit Ignore-Address möglich!\n");
                            parentForm_i.Addr_Ignore_RadioButton.Checked = true;
                        }

                        if (setPassword2_2(parentForm_i.u8HashCode) == 0)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Data ACK\n");
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Error returned by setPassword2_2() \n");
                        }
                    }
                    break;

                case 25://setBusConfig2
                    // A Yes from the dialog sends parentForm_i.u8BusConfig. That array may come
                    // from this dialog or from an earlier request 24.
                    BusConfig_Form setBusConfigForm = new BusConfig_Form(parentForm_i);
                    setBusConfigForm.StartPosition = FormStartPosition.CenterParent;
                    if (setBusConfigForm.ShowDialog() == DialogResult.Yes)
                    {
                        if (!parentForm_i.Addr_Ignore_RadioButton.Checked)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Achtung: Momentan durch GUI nur mit Ignore-Address möglich!\n");
                            parentForm_i.Addr_Ignore_RadioButton.Checked = true;
                        }

                        if (setBusConfig2(parentForm_i.u8BusConfig) == 0)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Data ACK\n");
                        }
                        else
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText("Fehler in setBusConfig2()\n");
                        }
                    }
                    break;

                case 27://getResult2
                    // Prints the result values space separated, or an error without a newline of
                    // its own.
                    tempIntArray = getResult2(System.Convert.ToInt16(rBaddr.Tag));
                    if (tempIntArray != null)
                    {
                        for (int i = 0; i < tempIntArray.Length; i++)
                        {
                            parentForm_i.receivedDataRichTextBox.AppendText(tempIntArray[i] + " ");
                        }
                    }
                    else
                    {
                        parentForm_i.receivedDataRichTextBox.AppendText("Error! getResult2() returned null!");
                    }
                    break;


                default:
                    parentForm_i.receivedDataRichTextBox.AppendText("nicht implementiert!");
                    break;
            }
            // Every case, including the default, is followed by these two newlines.
            parentForm_i.receivedDataRichTextBox.AppendText("\n");
            parentForm_i.receivedDataRichTextBox.AppendText("\n");
            //END DEBUG-Tab
        }

        /// <summary>
        /// Decodes a reply into flag names, one per line. The reply needs at least two entries. A
        /// first value of 0xFD reads the second as StatusStrings bits, and 0xFF reads it as
        /// ErrorStrings bits. Bits 0-7 are tested, and each set bit appends the enum name of that
        /// single-bit value. Example: [0xFD, 0x05] gives the StatusStrings names for 1 and 4. A
        /// short array or another marker returns null; no set bits returns an empty string.
        /// </summary>
        string ConvertStatusToString(int[] tempIntArray_a)
        {
            string returnString = null;
            int j = 0x01;
            string tempString = "";

            if (tempIntArray_a.Length >= 2)
            {
                if (tempIntArray_a[0] == 0xFD)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if ((tempIntArray_a[1] & j) == j)
                        {
                            tempString += ((StatusStrings)j).ToString() + "\n";
                        }
                        // j runs 1, 2, 4 … 128, one mask per bit. Only one branch runs per call,
                        // so j starts at 1 in either loop.
                        j = j << 1;
                    }
                    returnString = tempString;
                }
                else if (tempIntArray_a[0] == 0xFF)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if ((tempIntArray_a[1] & j) == j)
                        {
                            tempString += ((ErrorStrings)j).ToString() + "\n";
                        }
                        j = j << 1;
                    }
                    returnString = tempString;
                }
            }

            return returnString;

        }

        /// <summary>
        /// Returns a CSV writer for the temperature trace, named from timeString; the caller must
        /// Close it.
        /// </summary>
        internal StreamWriter createTemperatureDebugOutputStream(string timeString)
        {

            // CreateDirectory does nothing if the folder already exists. The writer opens in
            // append mode, so a second run with the same timestamp adds to the same file. The
            // folder is taken from the file name, so both name the same place (also under Mono).
            string sFileName_l = @"C:\ValneTro_DebugOutput\traceTemperatureValneTro_" + timeString + ".csv";
            Directory.CreateDirectory(Path.GetDirectoryName(sFileName_l));

            StreamWriter debugTextWriter = new StreamWriter(sFileName_l, true);

            return (debugTextWriter);
        }

        /// <summary>
        /// Repeats echo request 26 to one address and shows both channels' averaged curves until
        /// s32BreakupWhileFlag_g is nonzero. It runs on the UI thread and stays responsive only
        /// through the Application.DoEvents calls. A low nibble of 1 in s32packets_i selects the
        /// mode that logs temperatures; other values draw a second series per chart. Any exit with
        /// a flag other than 1 shows the echo error and resets the flag to 1.
        /// </summary>
        internal void getPermanentEcho16Avg(int language_i, Form parentForm_i, Chart chartW1_i, Chart chartW2_i, Int32 s32Addr_i, Int32 s32packets_i, Label W1distanceLabel_i, Label W2distanceLabel_i, Label ToleranceLabel_i)
        {
            byte[] u8buffer = new byte[256];
            byte[] u8bufferW1 = new byte[256];
            byte[] u8bufferW2 = new byte[256];
            // Saved so the port can go back to its normal rate after each high-speed burst.
            Int32 s32BaudrateTemp = actualCOMport_g.BaudRate;
            Int32 paketsToSkipW1;
            Int32 paketsToSkipW2;
            Int32 sum;
            int[] u8Temp2;
            Int32 temp;
            // Retry budget for failed echo requests, shown in ToleranceLabel_i; counting it down
            // to 0 ends the loop with flag 5.
            Int32 s32_tolerance = s32_numberOfRepetitionsEchoRequests_g;
            int readtimeoutTemp;
            Int32[] s16AvgW1, s16AvgW2, s16AvgW1new, s16AvgW2new;

            // Saved here and restored after the loop, because the timeout may be raised just
            // below.
            readtimeoutTemp = actualCOMport_g.ReadTimeout;

            //set Readtimeout to 2 sec
            if (actualCOMport_g.ReadTimeout < 2000 && (actualCOMport_g.ReadTimeout != -1))
            {
                // A timeout under 2 s is raised to 2000 ms. -1 is SerialPort.InfiniteTimeout and
                // is left alone.
                actualCOMport_g.ReadTimeout = 2000;
            }

            // The running averages live outside the loop, so smoothing carries across successive
            // requests. Their 256 entries bound the per-channel sample count.
            s16AvgW1 = new Int32[256];
            s16AvgW2 = new Int32[256];
            s16AvgW1new = new Int32[256];
            s16AvgW2new = new Int32[256];

            // Slashes, dots and colons become underscores and the space becomes three underscores,
            // because colons and slashes cannot appear in a Windows file name.
            String timeString = System.DateTime.Now.ToString();
            timeString = timeString.Replace("/", "_");
            timeString = timeString.Replace(".", "_");
            timeString = timeString.Replace(":", "_");
            timeString = timeString.Replace(" ", "___");


            // Opened in both modes and closed after the loop, but written only in the logging
            // mode.
            StreamWriter debugTextWriter = createTemperatureDebugOutputStream(timeString);
            //Eigentliche Messfunktion

            if ((s32packets_i & 0xF) != 1)
            {
                // Each pass makes one echo request. Result 0 reads data, 4 means wrong position,
                // and anything else costs one retry.
                while (s32BreakupWhileFlag_g == 0)
                {
                    // After a 0 result the packet count and its complement are sent, and the reply
                    // starts with two counts, one per channel.
                    int s32EchoOrderResult = sendOrderToUSIS(26, s32Addr_i);
                    if (s32EchoOrderResult == 0) //Echo Request ok
                    {
                        //send number of paket that are going to be requested
                        if (sendByteAndCplToComPort(s32packets_i) == 0)
                        {
                            try
                            {
                                //Echo Number ok
                                //how many paket are going to be received
                                u8Temp2 = readBytesFromComPort(2);
                                // The counts are read at the normal rate first; only then does the
                                // port switch to 921600 baud and send 0xFF before the burst.
                                // Changing that order would read the counts at the wrong speed.
                                actualCOMport_g.BaudRate = 921600;
                                actualCOMport_g.BaseStream.WriteByte(0xFF);
                                // Any successful request restores the full budget, so only
                                // failures since the last success count toward flag 5.
                                s32_tolerance = s32_numberOfRepetitionsEchoRequests_g;


                                // Each channel frame is 276 bytes: the sample bytes come first,
                                // then 276 minus the count filler bytes that are read and thrown
                                // away. A count of 200 leaves 76 to skip.
                                paketsToSkipW1 = 276 - u8Temp2[0];
                                // Resized to exactly the count so the chart gets one point per
                                // sample.
                                if (u8bufferW1.Length != u8Temp2[0]) Array.Resize<byte>(ref u8bufferW1, u8Temp2[0]);
                                paketsToSkipW2 = 276 - u8Temp2[1];
                                if (u8bufferW2.Length != u8Temp2[1]) Array.Resize<byte>(ref u8bufferW2, u8Temp2[1]);

                                sum = 0;
                                for (temp = 0; temp < u8Temp2[0]; temp++)
                                {
                                    // Running average: avg = 15*avg/16 + sample, and avg/16 is
                                    // shown. For a steady sample of 100 starting from 0, the first
                                    // value shown is 6. The average settles at 1600, since
                                    // 15*1600/16 + 100 = 1600, and then shows 100.
                                    s16AvgW1[temp] = 15 * s16AvgW1[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                    u8bufferW1[temp] = (byte)(s16AvgW1[temp] / 16);
                                    sum += (Int32)u8bufferW1[temp];
                                }
                                chartW1_i.Series[0].Points.DataBindY(u8bufferW1);
                                // The label shows the integer mean of the displayed points. A
                                // count of 0 divides by zero, and the catch below turns that into
                                // flag 2.
                                W1distanceLabel_i.Text = (Convert.ToString(sum / u8Temp2[0]));

                                //discard packets that are not send for W1
                                temp = 0;
                                // Read may return fewer bytes than asked, so this loops until
                                // every filler byte is consumed. The fill offset advances with the
                                // bytes read.
                                while (temp < paketsToSkipW1)
                                {
                                    Application.DoEvents();
                                    temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW1 - temp);
                                }

                                //read packets for W2
                                sum = 0;
                                // Same averaging and skipping for channel W2, with its own average
                                // array.
                                for (temp = 0; temp < u8Temp2[1]; temp++)
                                {
                                    s16AvgW2[temp] = 15 * s16AvgW2[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                    u8bufferW2[temp] = (byte)(s16AvgW2[temp] / 16);
                                    sum += (Int32)u8bufferW2[temp];
                                }
                                chartW2_i.Series[0].Points.DataBindY(u8bufferW2);
                                W2distanceLabel_i.Text = (Convert.ToString(sum / u8Temp2[1]));

                                //discard packets that are not send for W2
                                temp = 0;
                                while (temp < paketsToSkipW2)
                                {
                                    Application.DoEvents();
                                    temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW2 - temp);
                                }

                                //second packet for W1 into the second series
                                for (temp = 0; temp < u8Temp2[0]; temp++)
                                {
                                    // The second frame of each channel uses separate averages (the
                                    // "new" arrays) and goes into chart series 1. The label keeps
                                    // the first frame's mean.
                                    s16AvgW1new[temp] = 15 * s16AvgW1new[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                    u8bufferW1[temp] = (byte)(s16AvgW1new[temp] / 16);
                                }
                                chartW1_i.Series[1].Points.DataBindY(u8bufferW1);

                                temp = 0;
                                while (temp < paketsToSkipW1)
                                {
                                    Application.DoEvents();
                                    temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW1 - temp);
                                }

                                //second packet for W2 into the second series
                                for (temp = 0; temp < u8Temp2[1]; temp++)
                                {
                                    s16AvgW2new[temp] = 15 * s16AvgW2new[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                    u8bufferW2[temp] = (byte)(s16AvgW2new[temp] / 16);
                                }
                                chartW2_i.Series[1].Points.DataBindY(u8bufferW2);

                                temp = 0;
                                while (temp < paketsToSkipW2)
                                {
                                    Application.DoEvents();
                                    temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW2 - temp);
                                }
                                // Back to the saved rate only after all four frames have been
                                // read.
                                actualCOMport_g.BaudRate = s32BaudrateTemp;
                            }
                            catch
                            {
                                // Any failure during the burst, such as a read timeout, ends the
                                // loop with flag 2. Restoring the baud rate is still attempted,
                                // and an error there is ignored.
                                s32BreakupWhileFlag_g = 2;
                                try
                                {
                                    actualCOMport_g.BaudRate = s32BaudrateTemp;
                                }
                                catch
                                {
                                    //do nothing
                                }
                            }
                        }
                        else
                        {
                            //error in sendByteAndCplToComPort(xxx)
                            s32BreakupWhileFlag_g = 3;
                        }
                    }
                    else if (s32EchoOrderResult == 4) //Wrong position
                    {
                        // Wrong position: wait 20 ms and send the request again. A second 4 stops
                        // with flag 4; any other result just lets the loop send a fresh request
                        // next pass.
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);

                        if (sendOrderToUSIS(26, s32Addr_i) == 4)
                        {
                            s32BreakupWhileFlag_g = 4;
                        }
                    }
                    else //Error in Echo Request
                    {
                        // Each failed request costs one retry and waits about 500 ms in 100 ms
                        // steps, pumping UI messages between them.
                        s32_tolerance--;
                        ToleranceLabel_i.Text = s32_tolerance.ToString();
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();

                        if (s32_tolerance == 0)
                        {
                            s32BreakupWhileFlag_g = 5;
                        }
                    }
                }

                // Restored in both modes once the loop has ended, whatever the exit reason.
                actualCOMport_g.ReadTimeout = readtimeoutTemp;

                // Flag 1 is the only quiet exit. Flags 2-5 set inside the loop show
                // Error.ECHO_ERROR_C, then the flag is reset to 1.
                if (s32BreakupWhileFlag_g != 1)
                {
                    Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
                    s32BreakupWhileFlag_g = 1;
                }

                // Closing the writer flushes the trace file, which this mode leaves empty.
                debugTextWriter.Close();

            }
            else
            {
                // Counts burst cycles between trace lines: one CSV line per 41 cycles, counted
                // even when the burst threw.
                int checkRemainingPackets = 41;

                while (s32BreakupWhileFlag_g == 0)
                {
                    // Unlike the other mode, there is no case for result 4, so a wrong position
                    // counts as a failed request here.
                    switch (sendOrderToUSIS(26, s32Addr_i))
                    {
                        case 0: //Echo Request ok
                            //send number of paket that are going to be requested
                            if (sendByteAndCplToComPort(s32packets_i) == 0)
                            {
                                try
                                {
                                    //Echo Number ok
                                    //how many paket are going to be received
                                    u8Temp2 = readBytesFromComPort(2);
                                    actualCOMport_g.BaudRate = 921600;
                                    actualCOMport_g.BaseStream.WriteByte(0xFF);
                                    // In this mode a success restores a fixed budget of 100 rather
                                    // than s32_numberOfRepetitionsEchoRequests_g.
                                    s32_tolerance = 100;

                                    paketsToSkipW1 = 276 - u8Temp2[0];
                                    if (u8bufferW1.Length != u8Temp2[0]) Array.Resize<byte>(ref u8bufferW1, u8Temp2[0]);
                                    paketsToSkipW2 = 276 - u8Temp2[1];
                                    if (u8bufferW2.Length != u8Temp2[1]) Array.Resize<byte>(ref u8bufferW2, u8Temp2[1]);

                                    sum = 0;
                                    for (temp = 0; temp < u8Temp2[0]; temp++)
                                    {
                                        s16AvgW1[temp] = 15 * s16AvgW1[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                        u8bufferW1[temp] = (byte)(s16AvgW1[temp] / 16);
                                        sum += (Int32)u8bufferW1[temp];
                                    }
                                    chartW1_i.Series[0].Points.DataBindY(u8bufferW1);
                                    W1distanceLabel_i.Text = (Convert.ToString(sum / u8Temp2[0]));

                                    //discard packets that are not send for W1
                                    temp = 0;
                                    while (temp < paketsToSkipW1)
                                    {
                                        Application.DoEvents();
                                        temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW1 - temp);
                                    }

                                    //read packets for W2
                                    sum = 0;
                                    for (temp = 0; temp < u8Temp2[1]; temp++)
                                    {
                                        s16AvgW2[temp] = 15 * s16AvgW2[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                        u8bufferW2[temp] = (byte)(s16AvgW2[temp] / 16);
                                        sum += (Int32)u8bufferW2[temp];
                                    }
                                    chartW2_i.Series[0].Points.DataBindY(u8bufferW2);
                                    W2distanceLabel_i.Text = (Convert.ToString(sum / u8Temp2[1]));

                                    //discard packets that are not send for W2
                                    temp = 0;
                                    while (temp < paketsToSkipW2)
                                    {
                                        Application.DoEvents();
                                        temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW2 - temp);
                                    }

                                    //Seccond execution with calculation
                                    sum = 0;
                                    for (temp = 0; temp < u8Temp2[0]; temp++)
                                    {
                                        // The second frames still use their own averages, but they
                                        // are bound to series 0 and overwrite the labels. What
                                        // stays shown is the second frame's curve and mean.
                                        s16AvgW1new[temp] = 15 * s16AvgW1new[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                        u8bufferW1[temp] = (byte)(s16AvgW1new[temp] / 16);
                                        sum += (Int32)u8bufferW1[temp];
                                    }
                                    chartW1_i.Series[0].Points.DataBindY(u8bufferW1);
                                    W1distanceLabel_i.Text = (Convert.ToString(sum / u8Temp2[0]));

                                    temp = 0;
                                    while (temp < paketsToSkipW1)
                                    {
                                        Application.DoEvents();
                                        temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW1 - temp);
                                    }

                                    sum = 0;
                                    for (temp = 0; temp < u8Temp2[1]; temp++)
                                    {
                                        s16AvgW2new[temp] = 15 * s16AvgW2new[temp] / 16 + (Int32)actualCOMport_g.ReadByte();
                                        u8bufferW2[temp] = (byte)(s16AvgW2new[temp] / 16);
                                        sum += (Int32)u8bufferW2[temp];
                                    }
                                    chartW2_i.Series[0].Points.DataBindY(u8bufferW2);
                                    W2distanceLabel_i.Text = (Convert.ToString(sum / u8Temp2[1]));

                                    temp = 0;
                                    while (temp < paketsToSkipW2)
                                    {
                                        Application.DoEvents();
                                        temp += actualCOMport_g.Read(u8buffer, temp, paketsToSkipW2 - temp);
                                    }

                                    actualCOMport_g.BaudRate = s32BaudrateTemp;
                                }
                                catch
                                {
                                    s32BreakupWhileFlag_g = 2;
                                    try
                                    {
                                        actualCOMport_g.BaudRate = s32BaudrateTemp;
                                    }
                                    catch
                                    {
                                        //do nothing
                                    }
                                }
                                checkRemainingPackets--;
                                if (checkRemainingPackets == 0)
                                {
                                    checkRemainingPackets = 41;
                                    // Writes "W1;W2;temperature": the two current label values and
                                    // a temperature read from the same address over the port.
                                    debugTextWriter.WriteLine(W1distanceLabel_i.Text + ";" + W2distanceLabel_i.Text + ";" + getTemperatureTempTest(s32Addr_i));


                                }

                            }
                            else
                            {
                                //error in sendByteAndCplToComPort(xxx)
                                s32BreakupWhileFlag_g = 3;
                            }
                            break;

                        default: //Error in Echo Request
                            // Same retry handling as the other mode: decrement, show the count,
                            // wait about 500 ms, and stop with flag 5 at zero.
                            s32_tolerance--;
                            ToleranceLabel_i.Text = s32_tolerance.ToString();
                            //label Toleranz dekrementieren
                            Application.DoEvents();
                            Thread.Sleep(100);
                            Application.DoEvents();
                            Thread.Sleep(100);
                            Application.DoEvents();
                            Thread.Sleep(100);
                            Application.DoEvents();
                            Thread.Sleep(100);
                            Application.DoEvents();
                            Thread.Sleep(100);
                            Application.DoEvents();

                            if (s32_tolerance == 0)
                            {//G1.3 --> 100 Retries
                                s32BreakupWhileFlag_g = 5;
                            }
                            break;
                    }
                }

                actualCOMport_g.ReadTimeout = readtimeoutTemp;

                if (s32BreakupWhileFlag_g != 1)
                {
                    Error.ShowError(language_i, -1, Error.ECHO_ERROR_C, myParentForm_g, "Error");
                    s32BreakupWhileFlag_g = 1;
                }

                debugTextWriter.Close();
            }
        }
        #endregion //internal functions
    }
}

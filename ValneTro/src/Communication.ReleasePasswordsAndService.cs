/*
 * Serial-port operations on a device: most entry points run a private worker in a retry loop,
 * bounded either by s32_numberOfRepetitionsUSBRequests_g or by a fixed 10, and repeat while the
 * worker returns -1 (and for many, also 4). A worker sends an order number and device address with
 * sendOrderToUSIS, sends parameter bytes with sendBytesAndCplToComPort, and then reads the reply
 * with readBytesFromComPort or waits for Receive_AckForData. The bulk-data workers save
 * actualCOMport_g's BaudRate and ReadTimeout, switch to 921600 baud, and restore the saved values
 * before returning. Password changes take hashes from mySecurity_g and write them through
 * setPassword1/setPassword2 after logInWithoutMessages succeeds. The settings setters change the
 * shared port and retry counters and also store the values in Properties.Settings.Default.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System;
using System.IO;
using System.Threading;

namespace ValneTro {
    public partial class Communication : System.IDisposable {

        /// <summary>
        /// Sends order 26 and the packets byte, then reads two sample counts and switches to 921600
        /// baud. It then reads two passes of data for transducer 1 and transducer 2. For each
        /// transducer a pass gives the sample bytes, which are bound to a chart, followed by a tail
        /// whose fixed offsets feed the distance label and the two points of Series[10]. The saved
        /// baud rate and read timeout are restored, and the method returns 0 only when every read
        /// completes. Any exception in the reads leaves -1.
        /// </summary>
        private int getSingleEcho2(System.Windows.Forms.DataVisualization.Charting.Chart chartW1_i, System.Windows.Forms.DataVisualization.Charting.Chart chartW2_i, int s32Addr_i, int s32packets_i, System.Windows.Forms.Label W1distanceLabel_i, System.Windows.Forms.Label W2distanceLabel_i) {
            byte[] aRequestData = new byte[256];
            byte[] ab_wandler1_l = new byte[256];
            byte[] ab_wandler2_l = new byte[256];
            int actualBaudRate = actualCOMport_g.BaudRate;
            int s32ReadCount_l = 0;
            int s32WW1_l = 0;
            int s32num1 = 0;
            int s32num0 = 0;
            int s32num2 = 0;
            int[] as32Auswahlen_l = new int[2];
            int s32returnValue_l = -1;
            int actualTimeout = actualCOMport_g.ReadTimeout;
            // A timeout shorter than 2000 ms is raised to 2000. -1 is the infinite timeout and is
            // left as it is, because it already waits longer.
            if (actualCOMport_g.ReadTimeout < 2000 && actualCOMport_g.ReadTimeout != -1) {
                actualCOMport_g.ReadTimeout = 2000;
            }
            // Only the low nibble counts. For example, 0x11 and 0x01 both take the else branch,
            // where the second pass overwrites Series[0]; any other nibble sends the second pass
            // to Series[1].
            if ((s32packets_i & 0x0F) != 1) {
                // If the order or the packets byte is refused, the method skips all reads and
                // returns -1 with the timeout restored.
                if (sendOrderToUSIS(26, s32Addr_i) == 0) {
                    if (sendByteAndCplToComPort(s32packets_i) == 0) {
                        try {
                            // Holds two count values: element 0 is the number of sample bytes for
                            // transducer 1 and element 1 the number for transducer 2. They are
                            // read at the old baud rate, before the switch.
                            as32Auswahlen_l = readBytesFromComPort(2);
                            actualCOMport_g.BaudRate = 921600;
                            actualCOMport_g.BaseStream.WriteByte(0xFF);
                            // Each transducer block is 276 bytes in all: the samples plus a tail
                            // of 276 minus count bytes. The base index is 24 bytes before the end
                            // of the tail. Example: count 200 gives a tail of 76 and a base of 52,
                            // so byte 52 goes to Series[10] and byte 56 to the label. Counts from
                            // 253 to 276 make the base negative, the index access throws, and the
                            // catch returns -1.
                            s32WW1_l = 276 - as32Auswahlen_l[0];
                            s32num0 = 252 - as32Auswahlen_l[0];
                            s32num1 = 276 - as32Auswahlen_l[1];
                            s32num2 = 252 - as32Auswahlen_l[1];
                            // The buffer is sized to exactly the count so that DataBindY plots
                            // that many points. A count of 0 gives an empty buffer and skips its
                            // read loop.
                            if (ab_wandler1_l.Length != as32Auswahlen_l[0]) {
                                Array.Resize(ref ab_wandler1_l, as32Auswahlen_l[0]);
                            }
                            if (ab_wandler2_l.Length != as32Auswahlen_l[1]) {
                                Array.Resize(ref ab_wandler2_l, as32Auswahlen_l[1]);
                            }
                            s32ReadCount_l = 0;
                            // Read can return fewer bytes than asked for, so the offset
                            // accumulates until the block is full. DoEvents lets the form repaint
                            // between chunks.
                            while (s32ReadCount_l < as32Auswahlen_l[0]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler1_l, s32ReadCount_l, as32Auswahlen_l[0] - s32ReadCount_l);
                            }
                            // Series[0] of the first chart gets the transducer 1 samples of the
                            // first pass.
                            chartW1_i.Series[0].Points.DataBindY(ab_wandler1_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32WW1_l) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32WW1_l - s32ReadCount_l);
                            }
                            // The label shows the byte 4 past the tail base. Series[10]'s two
                            // points both get the value at the base itself.
                            W1distanceLabel_i.Text = Convert.ToString(aRequestData[4 + s32num0]);
                            chartW1_i.Series[10].Points[0].YValues[0] = aRequestData[0 + s32num0];
                            chartW1_i.Series[10].Points[1].YValues[0] = aRequestData[0 + s32num0];
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[1]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler2_l, s32ReadCount_l, as32Auswahlen_l[1] - s32ReadCount_l);
                            }
                            chartW2_i.Series[0].Points.DataBindY(ab_wandler2_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32num1) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32num1 - s32ReadCount_l);
                            }
                            // For transducer 2 the label takes the byte 5 past its base, not 4.
                            W2distanceLabel_i.Text = Convert.ToString(aRequestData[5 + s32num2]);
                            chartW2_i.Series[10].Points[0].YValues[0] = aRequestData[0 + s32num2];
                            chartW2_i.Series[10].Points[1].YValues[0] = aRequestData[0 + s32num2];
                            // The second pass repeats the same four reads but binds to Series[1]
                            // and leaves Series[10] unchanged.
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[0]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler1_l, s32ReadCount_l, as32Auswahlen_l[0] - s32ReadCount_l);
                            }
                            chartW1_i.Series[1].Points.DataBindY(ab_wandler1_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32WW1_l) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32WW1_l - s32ReadCount_l);
                            }
                            W1distanceLabel_i.Text = Convert.ToString(aRequestData[4 + s32num0]);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[1]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler2_l, s32ReadCount_l, as32Auswahlen_l[1] - s32ReadCount_l);
                            }
                            chartW2_i.Series[1].Points.DataBindY(ab_wandler2_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32num1) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32num1 - s32ReadCount_l);
                            }
                            W2distanceLabel_i.Text = Convert.ToString(aRequestData[5 + s32num2]);
                            // The original rate is restored only after the whole stream has been
                            // read, so the device and port switch back together.
                            actualCOMport_g.BaudRate = actualBaudRate;
                            s32returnValue_l = 0;
                        }
                        catch {
                            // The restore in the catch has its own try, so a failure there still
                            // lets the read timeout be restored below.
                            try {
                                actualCOMport_g.BaudRate = actualBaudRate;
                            }
                            catch {
                            }
                        }
                    }
                }
            }
            else {
                // This branch follows the same sequence as the one above; only the second pass
                // differs, rebinding Series[0] instead of Series[1].
                if (sendOrderToUSIS(26, s32Addr_i) == 0) {
                    if (sendByteAndCplToComPort(s32packets_i) == 0) {
                        try {
                            as32Auswahlen_l = readBytesFromComPort(2);
                            actualCOMport_g.BaudRate = 921600;
                            actualCOMport_g.BaseStream.WriteByte(0xFF);
                            s32WW1_l = 276 - as32Auswahlen_l[0];
                            s32num0 = 252 - as32Auswahlen_l[0];
                            s32num1 = 276 - as32Auswahlen_l[1];
                            s32num2 = 252 - as32Auswahlen_l[1];
                            if (ab_wandler1_l.Length != as32Auswahlen_l[0]) {
                                Array.Resize(ref ab_wandler1_l, as32Auswahlen_l[0]);
                            }
                            if (ab_wandler2_l.Length != as32Auswahlen_l[1]) {
                                Array.Resize(ref ab_wandler2_l, as32Auswahlen_l[1]);
                            }
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[0]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler1_l, s32ReadCount_l, as32Auswahlen_l[0] - s32ReadCount_l);
                            }
                            chartW1_i.Series[0].Points.DataBindY(ab_wandler1_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32WW1_l) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32WW1_l - s32ReadCount_l);
                            }
                            W1distanceLabel_i.Text = Convert.ToString(aRequestData[4 + s32num0]);
                            chartW1_i.Series[10].Points[0].YValues[0] = aRequestData[0 + s32num0];
                            chartW1_i.Series[10].Points[1].YValues[0] = aRequestData[0 + s32num0];
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[1]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler2_l, s32ReadCount_l, as32Auswahlen_l[1] - s32ReadCount_l);
                            }
                            chartW2_i.Series[0].Points.DataBindY(ab_wandler2_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32num1) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32num1 - s32ReadCount_l);
                            }
                            W2distanceLabel_i.Text = Convert.ToString(aRequestData[5 + s32num2]);
                            chartW2_i.Series[10].Points[0].YValues[0] = aRequestData[0 + s32num2];
                            chartW2_i.Series[10].Points[1].YValues[0] = aRequestData[0 + s32num2];
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[0]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler1_l, s32ReadCount_l, as32Auswahlen_l[0] - s32ReadCount_l);
                            }
                            // The second pass replaces the first pass's points in Series[0], so
                            // only the latest pass stays visible.
                            chartW1_i.Series[0].Points.DataBindY(ab_wandler1_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32WW1_l) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32WW1_l - s32ReadCount_l);
                            }
                            W1distanceLabel_i.Text = Convert.ToString(aRequestData[4 + s32num0]);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < as32Auswahlen_l[1]) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(ab_wandler2_l, s32ReadCount_l, as32Auswahlen_l[1] - s32ReadCount_l);
                            }
                            chartW2_i.Series[0].Points.DataBindY(ab_wandler2_l);
                            s32ReadCount_l = 0;
                            while (s32ReadCount_l < s32num1) {
                                Application.DoEvents();
                                s32ReadCount_l += actualCOMport_g.Read(aRequestData, s32ReadCount_l, s32num1 - s32ReadCount_l);
                            }
                            W2distanceLabel_i.Text = Convert.ToString(aRequestData[5 + s32num2]);
                            actualCOMport_g.BaudRate = actualBaudRate;
                            s32returnValue_l = 0;
                        }
                        catch {
                            // This restore is not wrapped in its own try, unlike the one in the
                            // first branch.
                            actualCOMport_g.BaudRate = actualBaudRate;
                        }
                    }
                }
            }
            // Runs after either branch and after the catch, so every path that returns here resets
            // the read timeout the caller had.
            actualCOMport_g.ReadTimeout = actualTimeout;
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries order 13 while the result is -1 or 4, up to s32_numberOfRepetitionsUSBRequests_g
        /// attempts. If that count is 0 or less, nothing is sent and -1 is returned. The same loop
        /// shape is used by the wrappers below.
        /// </summary>
        internal int StartSchutzfeldueberpruefung(int addr_i) {
            int s32returnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32returnValue_l == -1) || (s32returnValue_l == 4)); i++) {
                s32returnValue_l = sendOrderToUSIS(13, addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries the per-transducer check using the same -1/4 retry rule.
        /// </summary>
        internal int Schutzfeldueberpruefung(int addr_i, int Wandler_i) {
            int s32returnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32returnValue_l == -1) || (s32returnValue_l == 4)); i++) {
                s32returnValue_l = Schutzfeldueberpruefung2(addr_i, Wandler_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Wandler_i selects the order: 1 sends 14 and 2 sends 15. Any other value sends nothing
        /// and returns -1, which makes the wrapper spend all its attempts without any I/O.
        /// </summary>
        private int Schutzfeldueberpruefung2(int addr_i, int Wandler_i) {
            int s32returnValue_l = -1;
            if (Wandler_i == 1) {
                s32returnValue_l = sendOrderToUSIS(14, addr_i);
            }
            else if (Wandler_i == 2) {
                s32returnValue_l = sendOrderToUSIS(15, addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries order 16 under the same -1/4 rule.
        /// </summary>
        internal int ExitSchutzfeldueberpruefung(int addr_i) {
            int s32returnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32returnValue_l == -1) || (s32returnValue_l == 4)); i++) {
                s32returnValue_l = sendOrderToUSIS(16, addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Each retry runs the full two-step sequence again, including the 4.5 s wait.
        /// </summary>
        internal int TeachDevice(int s32Addr_i) {
            int s32returnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32returnValue_l == -1) || (s32returnValue_l == 4)); i++) {
                s32returnValue_l = TeachDevice2(s32Addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Sends order 9, waits 4500 ms on the calling thread, then returns the result of order 10.
        /// If order 9 fails, order 10 is not sent and -1 is returned.
        /// </summary>
        private int TeachDevice2(int s32Addr_i) {
            int s32returnValue_l = -1;
            int actualTimeout = actualCOMport_g.ReadTimeout;
            // Raises the timeout to at least 1300 ms for both orders; -1 (infinite) is kept. The
            // old value is restored before returning.
            if (actualCOMport_g.ReadTimeout < 1300 && actualCOMport_g.ReadTimeout != -1) {
                actualCOMport_g.ReadTimeout = 1300;
            }
            if (sendOrderToUSIS(9, s32Addr_i) == 0) {
                // Thread.Sleep blocks the UI thread, so the form does not respond during this
                // wait.
                System.Threading.Thread.Sleep(4500);
                s32returnValue_l = sendOrderToUSIS(10, s32Addr_i);
            }
            actualCOMport_g.ReadTimeout = actualTimeout;
            return s32returnValue_l;
        }

        /// <summary>
        /// Security level 1 changes password 1. Every other level, including values other than 2,
        /// goes to the level 2 path.
        /// </summary>
        internal int changePassword(int language_i) {
            int s32ReturnValue_l = -1;
            if (mySecurity_g.getSecurityLevel() == 1) {
                s32ReturnValue_l = changePasswordLVL1(language_i);
            }
            else {
                s32ReturnValue_l = changePasswordLVL2(language_i);
            }
            return s32ReturnValue_l;
        }

        /// <summary>
        /// Retries while the result is -1 or 4. Each retry calls changeBothPasswords2 again, which
        /// asks the user for the passwords again.
        /// </summary>
        internal int changeBothPasswords(int language_i, ToolStripStatusLabel ImageStatusStripLabel_i, RadioButton OfflineRadioButton_i) {
            int s32ReturnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32ReturnValue_l == -1) || (s32ReturnValue_l == 4)); i++) {
                s32ReturnValue_l = changeBothPasswords2(language_i, ImageStatusStripLabel_i, OfflineRadioButton_i);
            }
            return s32ReturnValue_l;
        }

        //ändert das PW mit Sicherhetslevel 1
        internal int changePasswordLVL1(int language_i) {
            // Returns setPassword1's result when the user dialog succeeds. For any other dialog
            // outcome it returns 12 and sends nothing.
            int s32ReturnValue_l = -1;
            Communication.returnStructChangePassword bothHashcodes_l = new returnStructChangePassword();
            bothHashcodes_l = mySecurity_g.getPWfromUserCheckAndReturnHash(language_i, 1, myParentForm_g);
            if (bothHashcodes_l.s32Success == 0) {
                s32ReturnValue_l = setPassword1(bothHashcodes_l.bHashCode_a);
            }
            else {
                s32ReturnValue_l = 12;
            }
            return s32ReturnValue_l;
        }

        //ändert das PW mit Sicherheitslevel 2
        internal int changePasswordLVL2(int language_i) {
            // Same as the level 1 path, but asks with level 2 and writes through setPassword2.
            int s32ReturnValue_l = -1;
            Communication.returnStructChangePassword bothHashcodes_l = new returnStructChangePassword();
            bothHashcodes_l = mySecurity_g.getPWfromUserCheckAndReturnHash(language_i, 2, myParentForm_g);
            if (bothHashcodes_l.s32Success == 0) {
                s32ReturnValue_l = setPassword2(bothHashcodes_l.bHashCode_a);
            }
            else {
                s32ReturnValue_l = 12;
            }
            return s32ReturnValue_l;
        }

        /// <summary>
        /// Logs in at level 1 with the old PW1 and at level 2 with the old PW2, writes both new
        /// hashes, and then logs in again at the level that was active before, using the new
        /// password.
        /// </summary>
        private int changeBothPasswords2(int language_i, ToolStripStatusLabel ImageStatusStripLabel_i, RadioButton OfflineRadioButton_i) {
            int s32ReturnValue_l = -1;
            Communication.returnStructChangeBothPasswords bothHashcodes_l = new returnStructChangeBothPasswords();
            // A dialog result of 0 runs the change. 12 returns 12. Any other value returns -1
            // without touching the device.
            bothHashcodes_l = mySecurity_g.getBothPWfromUserCheckAndReturnHash(language_i, myParentForm_g);
            if (bothHashcodes_l.s32Success == 0) {
                // Saved before the logins below change the session level, so the final login can
                // return to it.
                int lastSecLevel_l = mySecurity_g.getSecurityLevel();
                // If the password writes fail after both logins succeed, an error is shown and -1
                // is returned.
                s32ReturnValue_l = logInWithoutMessages(language_i, 1, bothHashcodes_l.sPW1Old, ImageStatusStripLabel_i);
                // The level 2 login is tried only after the level 1 login has succeeded.
                if (s32ReturnValue_l == 0) {
                    s32ReturnValue_l = logInWithoutMessages(language_i, 2, bothHashcodes_l.sPW2Old, ImageStatusStripLabel_i);
                    if (s32ReturnValue_l == 0) {
                        // The order of writes: PW2 is written while the level 2 login just made is
                        // active; then the old PW1 is used for a fresh level 1 login before PW1 is
                        // written. The && short-circuit skips every later step after the first
                        // failure.
                        if (setPassword2(bothHashcodes_l.bHashCode2_a) == 0 && logInWithoutMessages(language_i, 1, bothHashcodes_l.sPW1Old, ImageStatusStripLabel_i) == 0
                            && setPassword1(bothHashcodes_l.bHashCode1_a) == 0) {
                            Error.ShowError(language_i, -1, Error.BOTH_PW_CHANGE_SUCCESSFULLY_C, myParentForm_g,
                              myParentForm_g.getText(language_i, mainForm.textIndex.GarririxValneTro));
                            s32ReturnValue_l = 0;
                        }
                        else {
                            s32ReturnValue_l = -1;
                            Error.ShowError(language_i, -1, Error.COULD_NOT_READ_PASSWORD_C, myParentForm_g, "Error");
                        }
                    }
                    else if (s32ReturnValue_l == 8 || s32ReturnValue_l == 10) {
                        // Results 8 and 10 from the level 2 login map to the wrong-password
                        // message. Other nonzero results except -1 are returned without a message.
                        Error.ShowError(language_i, -1, Error.WRONG_PASSWORD_LVL2_C, myParentForm_g, "Error");
                    }
                    else if (s32ReturnValue_l == -1) {
                        Error.ShowError(language_i, -1, Error.COULD_NOT_READ_PASSWORD_C, myParentForm_g, "Error");
                    }
                }
                else if (s32ReturnValue_l == 8 || s32ReturnValue_l == 9) {
                    // Results 8 and 9 from the level 1 login map to the wrong-password message for
                    // level 1.
                    Error.ShowError(language_i, -1, Error.WRONG_PASSWORD_LVL1_C, myParentForm_g, "Error");
                }
                else if (s32ReturnValue_l == -1) {
                    Error.ShowError(language_i, -1, Error.COULD_NOT_READ_PASSWORD_C, myParentForm_g, "Error");
                }
                // Runs on success and failure alike, always using the new password. Level 2 uses
                // new PW2; level 1 and any other level use new PW1. The result of this login is
                // not checked.
                switch (lastSecLevel_l) {
                    case 1:
                        logInWithoutMessages(language_i, 1, bothHashcodes_l.sPW1New, ImageStatusStripLabel_i);
                        break;
                    case 2:
                        logInWithoutMessages(language_i, 2, bothHashcodes_l.sPW2New, ImageStatusStripLabel_i);
                        break;
                    default:
                        logInWithoutMessages(language_i, 1, bothHashcodes_l.sPW1New, ImageStatusStripLabel_i);
                        break;
                }
            }
            else if (bothHashcodes_l.s32Success == 12) {   // Flowcontroll change Password back to old is not required 
                // A dialog result of 12 is passed through unchanged, without any login.
                s32ReturnValue_l = 12;
            }
            return s32ReturnValue_l;
        }//ändert beide Passwörter

        /// <summary>
        /// Retries the write while the result is -1 or 4. A null or too-short array returns -1 on
        /// every attempt without any I/O.
        /// </summary>
        internal int setBusConfig(byte[] u8BusKonfig_i) {
            int s32returnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32returnValue_l == -1) || (s32returnValue_l == 4)); i++) {
                s32returnValue_l = setBusConfig2(u8BusKonfig_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// The array must be at least defines.LOF_BUS_CONFIG_C bytes long. Order 25 always goes to
        /// address 223, and the data bytes follow only if the order is accepted.
        /// </summary>
        private int setBusConfig2(byte[] u8BusKonfig_i) {
            int s32returnValue_l = -1;
            if (u8BusKonfig_i != null && u8BusKonfig_i.Length >= defines.LOF_BUS_CONFIG_C) {
                if (sendOrderToUSIS(25, 223) == 0 && sendBytesAndCplToComPort(u8BusKonfig_i) == 0) {
                    int timeout_old_l = actualCOMport_g.ReadTimeout;
                    // The acknowledgement can take up to 8000 ms, so shorter timeouts are raised
                    // for that wait; -1 is kept. The timeout is restored whether or not the
                    // acknowledgement arrives.
                    if (actualCOMport_g.ReadTimeout < 8000 && actualCOMport_g.ReadTimeout != -1) {
                        actualCOMport_g.ReadTimeout = 8000;
                    }
                    if (Receive_AckForData() == 0) {
                        s32returnValue_l = 0;
                    }
                    actualCOMport_g.ReadTimeout = timeout_old_l;
                }
            }
            return s32returnValue_l;
        }

        //SET EEPROM BusConfig
        internal int setBusConfig(string sBusKonfig) {
            // String overload of the bus configuration write; it uses the same retry rule as the
            // byte array version.
            int s32returnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && ((s32returnValue_l == -1) || (s32returnValue_l == 4)); i++) {
                s32returnValue_l = setBusConfig2(sBusKonfig);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Same steps as the byte array version. Here the string's length is checked against
        /// defines.LOF_BUS_CONFIG_C and the string is sent through the string overload of
        /// sendBytesAndCplToComPort.
        /// </summary>
        private int setBusConfig2(string sBusKonfig) {
            int s32returnValue_l = -1;
            if (sBusKonfig != null && sBusKonfig.Length >= defines.LOF_BUS_CONFIG_C) {
                if (sendOrderToUSIS(25, 223) == 0 && sendBytesAndCplToComPort(sBusKonfig) == 0) {
                    int timeout_old_l = actualCOMport_g.ReadTimeout;
                    if (actualCOMport_g.ReadTimeout < 8000 && actualCOMport_g.ReadTimeout != -1) {
                        actualCOMport_g.ReadTimeout = 8000;
                    }
                    if (Receive_AckForData() == 0) {
                        s32returnValue_l = 0;
                    }
                    actualCOMport_g.ReadTimeout = timeout_old_l;
                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Treats the buffer as 32 slots of 20 bytes each, 0x280 = 640 bytes. A slot counts as
        /// empty when all 20 of its bytes are 0xFF. The method returns the indexes of the non-empty
        /// slots in ascending order: for example, data only in slots 0 and 5 gives {0, 5}. If every
        /// slot is empty it returns an empty array. A null or short buffer returns null.
        /// </summary>
        public static int[] countDevices(byte[] sBufConfig_i) {
            int[] s32returnValue_l = null;
            int s32counterNone_l = 0;
            int s32counterAvailable_l = 32;
            try {
                if (sBufConfig_i != null && sBufConfig_i.Length >= 0x280) {
                    //count devices
                    for (int i = 0; i < 32; i++) {//Adressen
                        for (int j = 0; j < 20; j++) {//bytes einer addresse
                            // Counts the 0xFF bytes in slot i. A single byte other than 0xFF is
                            // enough to keep the slot.
                            if (sBufConfig_i[i * 20 + j] == 0xFF) {
                                s32counterNone_l++;
                            }
                        }
                        if (s32counterNone_l == 20) {
                            s32counterAvailable_l--;
                        }
                        s32counterNone_l = 0;
                    }
                    // The first pass only sizes the array; the second pass fills it, using the
                    // same emptiness test, so the two counts always agree.
                    int[] tempArray = new int[s32counterAvailable_l];
                    int s32counterArrayIndex_l = 0;
                    //Search Available Devices
                    for (int i = 0; i < 32; i++) {//Adressen
                        for (int j = 0; j < 20; j++) {//bytes einer addresse
                            if (sBufConfig_i[i * 20 + j] == 0xFF) {
                                s32counterNone_l++;
                            }
                        }
                        if (s32counterNone_l != 20) {
                            tempArray[s32counterArrayIndex_l] = i;
                            s32counterArrayIndex_l++;
                        }
                        s32counterNone_l = 0;
                    }
                    s32returnValue_l = tempArray;
                }
            }
            catch {

            }
            return s32returnValue_l;
        }

        public string getCOMPortReadTimeout() {
            return actualCOMport_g.ReadTimeout.ToString();
        }

        /// <summary>
        /// Applies the value to the open port and stores it in the settings. An exception from the
        /// port, for example a negative value other than -1, is shown in a message box and not
        /// rethrown, and the setting is then left unchanged.
        /// </summary>
        public void setCOMPortReadTimout(int readTimeOut_i) {
            try {
                actualCOMport_g.ReadTimeout = readTimeOut_i;
                Properties.Settings.Default.COMPortReadTimeout = readTimeOut_i;
            }
            catch {
                MessageBox.Show("Exc. in setCOMPortReadTimout!");
            }
        }

        public string getCOMPortWriteTimeout() {
            return actualCOMport_g.WriteTimeout.ToString();
        }

        public void setCOMPortWriteTimout(int writeTimeOut_i) {
            try {
                actualCOMport_g.WriteTimeout = writeTimeOut_i;
                Properties.Settings.Default.COMPortWriteTimeout = writeTimeOut_i;
            }
            catch {
                MessageBox.Show("Exc. in setCOMPortWriteTimout!");
            }
        }

        public string getRepetitionsOfUSBRequests() {
            return s32_numberOfRepetitionsUSBRequests_g.ToString();
        }

        /// <summary>
        /// No range check here. setUSB_Behaviour only calls this with values above 0, and a value
        /// of 0 or less would make the retry wrappers send nothing.
        /// </summary>
        public void setRepetitionsOfUSBRequests(int s32_numberOfRepetitions_i) {
            s32_numberOfRepetitionsUSBRequests_g = s32_numberOfRepetitions_i;
            Properties.Settings.Default.repetitionsOfUSBRequests = s32_numberOfRepetitions_i;
        }

        public string getRepetitionsOfEchoRequests() {
            return s32_numberOfRepetitionsEchoRequests_g.ToString();
        }

        public void setRepetitionsOfEchoRequests(int s32_numberOfRepetitions_i) {
            s32_numberOfRepetitionsEchoRequests_g = s32_numberOfRepetitions_i;
            Properties.Settings.Default.repetitionsOfEchoRequests = s32_numberOfRepetitions_i;
        }

        internal void setVisibilityOfEchoRepCounter(bool bVisible_i) {
            myParentForm_g.setVisibilityOfEchoRepCounter(bVisible_i);
        }

        /// <summary>
        /// setzt die Einstellungen des USB-Verhaltens
        /// </summary>
        /// <returns>-1 bei Fehler, 0 alles ok</returns>
        public int setUSB_Behaviour(int s32_comPortReadTimeOut_i, int s32_comPortWriteTimeOut_i, int s32_numberOfUSBRequestRepetitions_i, int s32_numberOfEchoRequestRepetitions_i) {
            // Returns 0 unless a setter throws. The two timeout setters catch their own port
            // exceptions, so invalid timeouts do not reach these catch blocks and do not change
            // the result.
            int returnValue = 0;
            // Accepts 0 and above, or -1 for an infinite timeout. Values below -1 are ignored and
            // the current timeout stays.
            if (s32_comPortReadTimeOut_i >= 0 || s32_comPortReadTimeOut_i == -1) {
                try {
                    setCOMPortReadTimout(s32_comPortReadTimeOut_i);
                }
                catch {
                    returnValue = -1;
                }
            }
            if (s32_comPortWriteTimeOut_i >= 0 || s32_comPortWriteTimeOut_i == -1) {
                try {
                    setCOMPortWriteTimout(s32_comPortWriteTimeOut_i);
                }
                catch {
                    returnValue = -1;
                }
            }
            // Repetition counts of 0 or less are ignored, so every retry loop keeps making at
            // least one attempt.
            if (s32_numberOfUSBRequestRepetitions_i > 0) {
                try {
                    setRepetitionsOfUSBRequests(s32_numberOfUSBRequestRepetitions_i);
                }
                catch {
                    returnValue = -1;
                }
            }
            if (s32_numberOfEchoRequestRepetitions_i > 0) {
                try {
                    setRepetitionsOfEchoRequests(s32_numberOfEchoRequestRepetitions_i);
                }
                catch {
                    returnValue = -1;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns -1 when no security object exists, so callers can tell that state apart from
        /// real levels.
        /// </summary>
        public int getSecurityLevel() {
            if (mySecurity_g != null) {
                return mySecurity_g.getSecurityLevel();
            }
            return -1;
        }

        /// <summary>
        /// Unlike most wrappers, this one retries only on -1 and not on 4.
        /// </summary>
        public int sendInternData(int[] si16intToSend_ai, int s32Addr_i) {
            int s32ReturnValue_l = -1;
            for (int i = 0; (i < s32_numberOfRepetitionsUSBRequests_g) && (s32ReturnValue_l == -1); i++) {
                s32ReturnValue_l = sendInternData2(si16intToSend_ai, s32Addr_i);
            }
            return s32ReturnValue_l;
        }

        /// <summary>
        /// Sends order 114 with the given values and returns the acknowledgement result. An
        /// exception anywhere returns -1, which the wrapper then retries.
        /// </summary>
        private int sendInternData2(int[] si16intToSend_ai, int s32Addr_i) {
            int s32ReturnValue_l = -1;
            try {
                if (sendOrderToUSIS(114, s32Addr_i) == 0) {
                    if (sendBytesAndCplToComPort(si16intToSend_ai) == 0) {
                        s32ReturnValue_l = Receive_AckForData();
                    }
                }
            }
            catch {
            }
            return s32ReturnValue_l;
        }

        /// <summary>
        /// Tries at most 10 times, repeating only on -1. That result means the handshake failed
        /// before streaming started; 13, 14 and 16 are not retried.
        /// </summary>
        internal int getSamplesSameTime(int Auswahl_i, ref bool bAbortFlag_i, string CurrentPath_i, ref string sFile_o, System.Windows.Forms.DataVisualization.Charting.Chart chart_i, TextBox textbox_i) {
            int s32ReturnValue_l = -1;
            for (int i = 0; (i < 10) && (s32ReturnValue_l == -1); i++) {//10
                s32ReturnValue_l = getSamplesSameTime2(Auswahl_i, ref bAbortFlag_i, CurrentPath_i, ref sFile_o, chart_i, textbox_i);
            }
            return s32ReturnValue_l;
        }

        /// <summary>
        /// Writes a trace file while streaming pairs of bytes into two chart series, until
        /// bAbortFlag_i becomes true. File layout: the choice byte, the device's
        /// points-per-measurement byte, then two bytes per point. Results: 0 on a clean stop, 14 if
        /// the stop order fails, 16 on an exception, -1 if the handshake fails.
        /// </summary>
        private int getSamplesSameTime2(int Auswahl_i, ref bool bAbortFlag_i, string CurrentPath_i, ref string sFile_o, System.Windows.Forms.DataVisualization.Charting.Chart chart_i, TextBox textbox_i) {
            int s32returnValue_l = -1;
            byte[] u8Choice = new byte[1];
            u8Choice[0] = (byte)Auswahl_i;
            byte[] ab_wandler;
            int actualBaudRate = actualCOMport_g.BaudRate;
            int actualTimeout = actualCOMport_g.ReadTimeout;
            byte[] value = new byte[1];
            Stream fileW = null;
            try {
                // Builds the file name from the current time, with '/', '.' and ':' replaced by
                // "_" and spaces by "___", so the name has none of those separators.
                String d = (System.DateTime.Now).ToString();
                d = d.Replace("/", "_");
                d = d.Replace(".", "_");
                d = d.Replace(":", "_");
                d = d.Replace(" ", "___");
                // The file is created before the handshake, so each retry after a failed handshake
                // leaves another trace file behind. sFile_o is set only after the open succeeds.
                fileW = File.OpenWrite(CurrentPath_i + "\\traceValneTro_" + d + ".garsaza_sf_tr");
                sFile_o = CurrentPath_i + "\\traceValneTro_" + d + ".garsaza_sf_tr";
                fileW.Write(u8Choice, 0, 1);
                // Order 30 goes without the usual acknowledgement handling; the response
                // acknowledgement is read separately before the choice byte is sent.
                if (sendOrderWithoutACK_toUSIS(30, 223) == 0) {
                    if (ReceiveUSB_ResponseAck() == 0) {
                        if (sendBytesAndCplToComPort(u8Choice) == 0) {
                            // A single byte gives the number of points per measurement. The
                            // counter below resets when it reaches this value.
                            ab_wandler = ByteReadBytesFromComPort(1);
                            if (ab_wandler != null) {
                                // The streaming rate is set only after the count byte has arrived
                                // at the normal rate. The timeout is raised to at least 5000 ms;
                                // -1 is kept.
                                actualCOMport_g.BaudRate = 921600;
                                if (actualCOMport_g.ReadTimeout < 5000 && actualCOMport_g.ReadTimeout != -1) {
                                    actualCOMport_g.ReadTimeout = 5000;
                                }
                                // 13 marks that streaming has started. An exception after this
                                // point turns it into 16.
                                fileW.Write(ab_wandler, 0, 1);
                                s32returnValue_l = 13;
                                System.Int32 count = 0;
                                System.Int64 n_measurements = 0;

                                // bAbortFlag_i is a ref parameter and is checked again each pass.
                                // The loop has no other exit apart from an exception, such as a
                                // ReadByte timeout.
                                while (bAbortFlag_i == false) {
                                    value[0] = (byte)actualCOMport_g.ReadByte();
                                    fileW.Write(value, 0, 1);
                                    chart_i.Series[0].Points.AddXY(count, value[0]);
                                    value[0] = (byte)actualCOMport_g.ReadByte();
                                    fileW.Write(value, 0, 1);
                                    chart_i.Series[1].Points.AddXY(count++, value[0]);
                                    // Example: with a count byte of 100, after the 100th pair the
                                    // charts are cleared, the measurement counter shown in
                                    // textbox_i goes up by 1, and DoEvents runs. This is the only
                                    // point in the loop where UI events are handled.
                                    if (count == ab_wandler[0]) {
                                        count = 0;
                                        n_measurements++;
                                        textbox_i.Text = n_measurements.ToString();
                                        Application.DoEvents();
                                        chart_i.Series[0].Points.Clear();
                                        chart_i.Series[1].Points.Clear();
                                    }
                                }
                                s32returnValue_l = 0;
                            }
                        }
                    }
                }
                // The port settings are restored before the stop order, so order 31 is sent at the
                // normal baud rate.
                actualCOMport_g.BaudRate = actualBaudRate;
                actualCOMport_g.ReadTimeout = actualTimeout;
                // The stop is sent only after a clean abort. If the stop fails after its own
                // retries, the result becomes 14.
                if (s32returnValue_l == 0) {
                    if (stopSamplesSameTime() != 0) {
                        s32returnValue_l = 14;
                    }
                }
            }
            catch {
                // The port is reset here too, because the exception skipped the restore lines
                // above. No stop order is sent on this path.
                s32returnValue_l = 16;
                actualCOMport_g.BaudRate = actualBaudRate;
                actualCOMport_g.ReadTimeout = actualTimeout;
            }
            finally {
                // Closes the trace file on every path, including the exceptions caught above.
                if (fileW != null) {
                    fileW.Close();
                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries order 31 up to 10 times while the result is -1.
        /// </summary>
        internal int stopSamplesSameTime() {
            int s32returnValue_l = -1;
            for (int i = 0; (i < 10) && (s32returnValue_l == -1); i++) {//10
                s32returnValue_l = stopSamplesSameTime2();
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Order 31 is sent without the built-in acknowledgement; the result is the separately read
        /// response acknowledgement.
        /// </summary>
        private int stopSamplesSameTime2() {
            int s32returnValue_l = -1;
            if (sendOrderWithoutACK_toUSIS(31, 223) == 0) {
                s32returnValue_l = ReceiveUSB_ResponseAck();
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries up to 10 times while the read returns null.
        /// </summary>
        internal int[] LeseWandlerwerteXDataUC1(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = LeseWandlerwerteXDataUC12(addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Sends order 29 with a four-value request. The first value equals the number of bytes
        /// read back, 0x18 = 24. The result is null if the order or the request is refused.
        /// </summary>
        private int[] LeseWandlerwerteXDataUC12(int addr_i) {
            int[] s32returnValue_l = null;
            int[] Request_l = new int[4];
            Request_l[0] = 0x18;        //Anzahl Bytes
            Request_l[1] = 0x30;
            Request_l[2] = 0xA0;        //Adresse
            Request_l[3] = 0x0F;
            if (sendOrderToUSIS(29, addr_i) == 0) {
                if (sendBytesAndCplToComPort(Request_l) == 0) {
                    s32returnValue_l = readBytesFromComPort(0x18);
                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries the three-byte read up to 10 times while it returns null.
        /// </summary>
        internal int[] LeseWandlerwerteCodeUC1(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = LeseWandlerwerteCodeUC12(addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Same order 29 request as the read above. Here the first value is 3, and 3 bytes are read
        /// back.
        /// </summary>
        private int[] LeseWandlerwerteCodeUC12(int addr_i) {
            int[] s32returnValue_l = null;
            int[] Request_l = new int[4];
            Request_l[0] = 0x03;        //Anzahl Bytes
            Request_l[1] = 0x40;
            Request_l[2] = 0x00;        //Adresse
            Request_l[3] = 0xE8;
            if (sendOrderToUSIS(29, addr_i) == 0) {
                if (sendBytesAndCplToComPort(Request_l) == 0) {
                    s32returnValue_l = readBytesFromComPort(3);
                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries up to 10 times while the read returns null.
        /// </summary>
        internal int[] LeseWandlerwerteXDataUC2(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = LeseWandlerwerteXDataUC22(addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Order 29 request whose first value, 0x18, matches the 24 bytes read back.
        /// </summary>
        private int[] LeseWandlerwerteXDataUC22(int addr_i) {
            int[] s32returnValue_l = null;
            int[] Request_l = new int[4];
            Request_l[0] = 0x18;            //Laenge
            Request_l[1] = 0xB0;
            Request_l[2] = 0xE8;
            Request_l[3] = 0x02;



            if (sendOrderToUSIS(29, addr_i) == 0) {
                if (sendBytesAndCplToComPort(Request_l) == 0) {
                    s32returnValue_l = readBytesFromComPort(0x18);
                }
            }
            return s32returnValue_l;
        }

        internal int[] LeseWandlerwerteCodeUC2(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = LeseWandlerwerteCodeUC22(addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Makes three one-byte order 29 reads. Each read changes only the last two request values
        /// and starts only after the previous one succeeded. The three bytes are returned in order;
        /// a failure at any step returns null, and the wrapper then repeats all three.
        /// </summary>
        private int[] LeseWandlerwerteCodeUC22(int addr_i) {
            int[] s32returnValue_l = null;

            int[] Request_l = new int[4];
            Request_l[0] = 0x01;            //Laenge
            Request_l[1] = 0xC0;
            Request_l[2] = 0xFC;
            Request_l[3] = 0x7B;

            if (sendOrderToUSIS(29, addr_i) == 0) {
                if (sendBytesAndCplToComPort(Request_l) == 0) {
                    int[] s32returnValue_l1 = readBytesFromComPort(0x01);

                    if (s32returnValue_l1 != null) {
                        // The second request differs from the first only in its last value.
                        Request_l[3] = 0x7A;


                        if (sendOrderToUSIS(29, addr_i) == 0) {
                            if (sendBytesAndCplToComPort(Request_l) == 0) {
                                int[] s32returnValue_l2 = readBytesFromComPort(0x01);

                                if (s32returnValue_l2 != null) {
                                    // The third request changes both of the last two values.
                                    Request_l[2] = 0xFE;
                                    Request_l[3] = 0x7B;
                                    if (sendOrderToUSIS(29, addr_i) == 0) {
                                        if (sendBytesAndCplToComPort(Request_l) == 0) {
                                            int[] s32returnValue_l3 = readBytesFromComPort(0x01);
                                            if (s32returnValue_l3 != null) {
                                                // Built only when all three reads returned data, so
                                                // a partial result is never returned.
                                                s32returnValue_l = new int[] { s32returnValue_l1[0], s32returnValue_l2[0], s32returnValue_l3[0] };
                                            }

                                        }
                                    }

                                }
                            }
                        }
                    }

                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Retries up to 10 times while the read returns null.
        /// </summary>
        internal int[] LeseHistory1(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = LeseHistory2(addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Reads 64 bytes (0x40, matching the first request value) from the fixed device address
        /// 223. addr_i is used as the request address, not the device address. An exception returns
        /// null.
        /// </summary>
        private int[] LeseHistory2(int addr_i) {
            int[] s32returnValue_l = null;
            try {
                int[] Request_l = new int[4];
                Request_l[0] = 0x40;            //Laenge
                Request_l[1] = 0x40;
                // Splits addr_i into low and high bytes. For example, 0x1234 gives 0x34 and then
                // 0x12.
                Request_l[2] = addr_i & 0xFF;        //Adresse
                Request_l[3] = (addr_i >> 8);
                if (sendOrderToUSIS(29, 223) == 0) {
                    if (sendBytesAndCplToComPort(Request_l) == 0) {
                        s32returnValue_l = readBytesFromComPort(0x40);
                    }
                }
            }
            catch {

            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Each of the six low bits adds its name followed by the separator, in bit order, so the
        /// result ends with a separator. Example: 0x05 with ", " gives "ERR_FLAG_TESTECHO_AMP,
        /// ERR_FLAG_NACHSCHW_ZEIT, ". A code of 0 gives an empty string, and bits from 0x40 up are
        /// ignored.
        /// </summary>
        public static String getTransducerErrorString(int errorCode, String separator) {
            String returnStr = "";
            if ((errorCode & 0x01) != 0) {
                returnStr = returnStr + "ERR_FLAG_TESTECHO_AMP";
                returnStr = returnStr + separator;
            }
            if ((errorCode & 0x02) != 0) {
                returnStr = returnStr + "ERR_FLAG_SENDESPG_AMP";
                returnStr = returnStr + separator;
            }
            if ((errorCode & 0x04) != 0) {
                returnStr = returnStr + "ERR_FLAG_NACHSCHW_ZEIT";
                returnStr = returnStr + separator;
            }
            if ((errorCode & 0x08) != 0) {
                returnStr = returnStr + "ERR_FLAG_NACHSCHW_FLNK";
                returnStr = returnStr + separator;
            }
            if ((errorCode & 0x10) != 0) {
                returnStr = returnStr + "ERR_FLAG_NACHSCHW_FREQ";
                returnStr = returnStr + separator;
            }
            if ((errorCode & 0x20) != 0) {
                returnStr = returnStr + "ERR_FLAG_ANALOGSPG";
                returnStr = returnStr + separator;
            }
            return returnStr;
        }

        /// <summary>
        /// Retries up to 10 times while the read returns null.
        /// </summary>
        internal int[] GetErrorCodeWandlerUC1(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = GetErrorCodeWandlerUC12(addr_i);
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Order 29 request for 2 bytes (first value 0x02). The result is null if the order or the
        /// request is refused.
        /// </summary>
        private int[] GetErrorCodeWandlerUC12(int addr_i) {
            int[] s32returnValue_l = null;
            int[] Request_l = new int[4];
            Request_l[0] = 0x02;        //Anzahl Bytes
            Request_l[1] = 0x30;
            Request_l[2] = 0x9E;        //Adresse
            Request_l[3] = 0x0F;

            if (sendOrderToUSIS(29, addr_i) == 0) {
                if (sendBytesAndCplToComPort(Request_l) == 0) {
                    s32returnValue_l = readBytesFromComPort(0x02);
                }
            }
            return s32returnValue_l;
        }

        /// <summary>
        /// Same 10-attempt retry on null, for the second unit.
        /// </summary>
        internal int[] GetErrorCodeWandlerUC2(int addr_i) {
            int[] s32returnValue_l = null;
            for (int i = 0; (i < 10) && (s32returnValue_l == null); i++) {//10
                s32returnValue_l = GetErrorCodeWandlerUC22(addr_i);
            }
            return s32returnValue_l;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;

namespace ValneTro
{
    public partial class mainForm : Form
    {
        // <summary>
        // Open dialog "USB behavior", where the delays for writing to the device can be configured
        // </summary>
        // <param name="sender"></param>
        // <param name="e"></param>
        private void USBVerhaltenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The visibility of the echo request label is passed so that the dialog can match the
            // main window's current state.
            SetUSBBehaviourForm systemWindow =
                 new SetUSBBehaviourForm(this, myCommunication_g, EchoRequestRepetitionsLabel.Visible);
            systemWindow.StartPosition = FormStartPosition.CenterParent;
            systemWindow.Show(this);
        }

        // <summary>
        // Toggle the display of inch and Fahrenheit units and store the choice in the settings
        // </summary>
        // <param name="sender"></param>
        // <param name="e"></param>
        private void DisplayInchAndFahrenheitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The setting is changed in memory only here; it persists only if the settings are
            // saved elsewhere.
            bDisplayInchAndFahrenheit_g = !bDisplayInchAndFahrenheit_g;
            DisplayInchAndFahrenheitToolStripMenuItem.Checked = bDisplayInchAndFahrenheit_g;
            Properties.Settings.Default.displayInchAndFahrenheit = bDisplayInchAndFahrenheit_g;
            updateUnitLabels();
            // The window size is updated after the labels because the unit labels can change
            // width.
            updateWindowSize();
        }
    
        // <summary>
        // Send info file to the support within a email.
        // A dialog window asks whether this service should be used.
        // For this the Standard (extented) Simple MAPI of Windows is used.
        // </summary>
        // <param name="sender"></param>
        // <param name="e"></param>
        private void infoAnGarririxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string message = getText(-1, textIndex.SendInfoMail);

            // The default button is No, so pressing Enter declines sending the mail.
            if (MessageBox.Show(this, message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                          == DialogResult.Yes)
            {
                // Save the old state
                int  old_selectedTabIndex = tabControl1.SelectedIndex;
                // These values are saved before the captures change them. Only the selected tab is
                // restored after the try block; the other two are reset inside the try.
                bool old_tabControl_Enabled = tabControl1.Enabled;
                bool old_showExpertMode = showExpertMode;

                try
                {
                    // Local storage for screenshots
                    List<string> attachments_list = new List<string>();

                    // Select tab "Standard params"
                    tabControl1.SelectedIndex = 1;
                    // Refresh forces the newly selected tab to paint before the screenshot,
                    // otherwise the previous tab could be captured.
                    Refresh();

                    // Save screenshot
                    CreateScreenshotAndAddToAttachmentList(this, "StandardParameters", attachments_list);

                    // Enable expert mode
                    showExpertMode = true;
                    // Expert mode and the enabled tab control are turned on only for this capture
                    // and restored right after it, so the user never keeps expert access.
                    tabControl1.Enabled = true;

                    // Select tab "Expert params"
                    tabControl1.SelectedIndex = 2;
                    Refresh();

                    // Save screenshot
                    CreateScreenshotAndAddToAttachmentList(this, "ExpertParameters", attachments_list);

                    // The values are restored before the diagnostics capture. If an exception
                    // occurs before this point, the catch block does not restore them.
                    tabControl1.Enabled = old_tabControl_Enabled;
                    showExpertMode = old_showExpertMode;

                    // Select tab "Diagnostics"
                    tabControl1.SelectedIndex = 3;
                    Refresh();

                    // Save screenshot
                    CreateScreenshotAndAddToAttachmentList(this, "Diagnostics", attachments_list);

                    // Read status and errorcodes and open dialog
                    GarririxErrorDecision errorStatusForm = ReadStatusAndErrorCodesAtSendInfoToGarririx(s32MUSBusAddrOfCurrentDevice_g);
                    // If no error status form is returned, the error-status screenshot is left out
                    // and only the other views are attached.
                    if (errorStatusForm != null)
                    {
                        // Show window for couple of seconds
                        errorStatusForm.Enabled = false;   // for modeless display
                        errorStatusForm.Show();
                        // The loop keeps the message queue running while waiting, so the form is
                        // fully painted before it is captured from the screen.
                        for (int i = 20; i > 0; i--)          // 20 * 100ms = 2s
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        // Save screenshot
                        CreateScreenshotAndAddToAttachmentList(errorStatusForm, "ErrorStatus", attachments_list);

                        // Close and wait to vanish (a disabled form ignores Close under Mono)
                        errorStatusForm.Enabled = true;
                        errorStatusForm.Close();
                        // Refreshing after Close lets the area the form covered be repainted
                        // before the next capture.
                        errorStatusForm.Refresh();
                        Refresh();
                    }

                    // Create version info window
                    InfoForm infoForm = createInfoDialog();
                    if (infoForm != null)
                    {
                        // Show window for couple of seconds
                        infoForm.Enabled = false;   // for modeless display
                        infoForm.Show();
                        for (int i = 20; i > 0; i--)          // 20 * 100ms = 2s
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        // Save screenshot
                        CreateScreenshotAndAddToAttachmentList(infoForm, "VersionInfo", attachments_list);

                        // Close and wait to vanish
                        infoForm.Enabled = true;
                        infoForm.Close();
                        infoForm.Refresh();
                        Refresh();
                    }

                    // Define essential data for email
                    NativeMethods.MapiMessage message_definition = new NativeMethods.MapiMessage();
                    message_definition.lpszSubject = "Dordevel+Quadalio Help Message GarsaZa-safety";
                    message_definition.lpszNoteText = "";

                    // Reserve memory for the attachment list
                    IntPtr base_ptr_attachment_arr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.MapiFileDesc)) * attachments_list.Count);
                    NativeMethods.MapiFileDesc list_attachment = new NativeMethods.MapiFileDesc();
                    list_attachment.nPosition = -1; // not used

                    // The pointer is advanced as a 64-bit integer so the arithmetic does not
                    // overflow in a 64-bit process.
                    long tmp_attachment_ptr = (long)base_ptr_attachment_arr;

                    // Copy attachment list to memory
                    foreach (string attachment_name in attachments_list)
                    {
                        // Set all params
                        list_attachment.lpszFileName = Path.GetFileName(attachment_name);
                        list_attachment.lpszPathName = attachment_name;

                        // Copy it into memory
                        Marshal.StructureToPtr(list_attachment, (IntPtr)tmp_attachment_ptr, false);
                        // Each entry is placed exactly one structure size after the previous one;
                        // this stride must match the unmanaged layout of MapiFileDesc or later
                        // attachments are read from wrong offsets.
                        tmp_attachment_ptr += Marshal.SizeOf(typeof(NativeMethods.MapiFileDesc));
                    }

                    // Link memory
                    message_definition.nFileCount = attachments_list.Count;
                    message_definition.lpFiles = base_ptr_attachment_arr;

                    // Use support email account
                    NativeMethods.MapiRecipDesc recipient = new NativeMethods.MapiRecipDesc();
                    recipient.ulRecipClass = NativeMethods.MAPI_TO;
                    recipient.lpszName = "support@vendor.example";

                    // Reserve memory for the recipient
                    IntPtr base_ptr_recipient = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.MapiRecipDesc)));

                    // Copy recipients list to memory
                    Marshal.StructureToPtr(recipient, base_ptr_recipient, false);
                    message_definition.lpRecips = base_ptr_recipient;
                    message_definition.nRecipCount = 1;

                    // Send email with dialog. Another dialog is appearing a second time when MAPI_FORCE_UNICODE is not set.
                    int return_status = NativeMethods.MAPISendMail(new IntPtr(0),
                                                                      new IntPtr(0),
                                                                      message_definition, NativeMethods.MAPI_DIALOG | NativeMethods.MAPI_LOGON_UI, 0);

                    // Check the status of the function:

                    if (return_status != NativeMethods.SUCCESS_SUCCESS && return_status != NativeMethods.MAPI_E_USER_ABORT)
                    {
                        string statusdescription = "Internal error: MAPISendMail failed.\nErrorcode: " + return_status.ToString() + "\nDescription: ";
                        switch (return_status)
                        {
                            case NativeMethods.MAPI_E_AMBIGUOUS_RECIP:
                                statusdescription += "A recipient matched more than one of the recipient descriptor structures and MAPI_DIALOG was not set. No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_ATTACHMENT_NOT_FOUND:
                                statusdescription += "The specified attachment was not found. No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_ATTACHMENT_OPEN_FAILURE:
                                statusdescription += "The specified attachment could not be opened.No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_ATTACHMENT_TOO_LARGE:
                                statusdescription += "The specified attachment was too large. No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_BAD_RECIPTYPE:
                                statusdescription += "The type of a recipient was not MAPI_TO, MAPI_CC, or MAPI_BCC.No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_FAILURE:
                                statusdescription += "One or more unspecified errors occurred. No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_INSUFFICIENT_MEMORY:
                                statusdescription += "There was insufficient memory to proceed. No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_INVALID_RECIPS:
                                statusdescription += "One or more recipients were invalid or did not resolve to any address.";
                                break;
                            case NativeMethods.MAPI_E_LOGIN_FAILURE:
                                statusdescription += "There was no default logon, and the user failed to log on successfully when the logon dialog box was displayed.No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_TEXT_TOO_LARGE:
                                statusdescription += "The text in the message was too large.No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_TOO_MANY_FILES:
                                statusdescription += "There were too many file attachments. No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_TOO_MANY_RECIPIENTS:
                                statusdescription += "There were too many recipients.No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_UNICODE_NOT_SUPPORTED:
                                statusdescription += "The MAPI_FORCE_UNICODE flag is specified and Unicode is not supported.";
                                break;
                            case NativeMethods.MAPI_E_UNKNOWN_RECIPIENT:
                                statusdescription += "A recipient did not appear in the address list.No message was sent.";
                                break;
                            case NativeMethods.MAPI_E_USER_ABORT:
                                statusdescription += "The user canceled one of the dialog boxes. No message was sent.";
                                break;
                            case NativeMethods.SUCCESS_SUCCESS:
                                statusdescription += "The call succeeded and the message was sent.";
                                break;
                            default:
                                statusdescription += "Unknown errorcode";
                                break;
                        }
                        MessageBox.Show(this, statusdescription, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception exception)
                {
                    string message_text = "Internal error: SendInfo failed.\nException: " + exception.Message;
                    MessageBox.Show(this, message_text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Recover the old state
                tabControl1.SelectedIndex = old_selectedTabIndex;
                Refresh();
            }
        }

        // <summary>
        // Creates a screenshot and saves it in the temp directory
        // </summary>
        // <param name="window">Which window</param>
        // <param name="screenshotTitle">Prefix of the filename</param>
        // <param name="attachments_list">For the screenshot, the path of the file is added in this list</param>
        private void CreateScreenshotAndAddToAttachmentList(Form window, string screenshotTitle, List<string> attachments_list)
        {
            // Capture whole window
            using (Bitmap controlBitmap_full = new Bitmap(window.Width, window.Height))
            {
                // The window's area is copied from the screen including its frame, so the bitmap
                // is sized to the outer Width and Height and cropped afterwards. Pending paint
                // messages are handled first, so a newly selected tab is on the screen.
                Application.DoEvents();
                using (Graphics screen = Graphics.FromImage(controlBitmap_full))
                {
                    screen.CopyFromScreen(window.Location, Point.Empty, window.Size);
                }

                // Get client size
                Point screenPoint = window.PointToScreen(Point.Empty);

                // Create bitmap in client size
                using (Bitmap controlBitmap = new Bitmap(window.ClientSize.Width, window.ClientSize.Height))
                {
                    // Copy the region from the source: mainForm
                    using (Graphics gr = Graphics.FromImage(controlBitmap))
                    {
                        // The crop offset is the client area's screen origin minus the window's
                        // outer origin, i.e. the border and title-bar size. Example: window at
                        // (100,50) with client origin at (108,81) copies from (8,31), so the frame
                        // is cut off and only the client area is saved.
                        gr.DrawImage(controlBitmap_full, 0, 0,
                                         new Rectangle(screenPoint.X - window.Location.X,
                                                                     screenPoint.Y - window.Location.Y,
                                                                     controlBitmap.Width,
                                                                     controlBitmap.Height),
                                         GraphicsUnit.Pixel);

                        // Save screenshot in tmp and add it to the list
                        string tmp_image_name = Path.GetTempPath() + "\\" + screenshotTitle + ".png";
                        controlBitmap.Save(tmp_image_name, ImageFormat.Png);
                        attachments_list.Add(tmp_image_name);
                    }
                }
            }
        }
    }
}

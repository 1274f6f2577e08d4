/*
 * End-to-end tests drive the running application through App, Device, Ui and DialogWatcher. Most
 * tests start a device and the app, log in, and queue answers for modal dialogs before the click
 * that opens them. Ui.Run reads and writes controls and Settings on the UI thread, and Ui.Pump
 * gives queued dialogs time to appear and be answered. Generate answers the name dialogs and fires
 * the hidden generate button, while FileDialog and EnsurePdfPrinter prepare the save, open and
 * print steps. The checks cover protocol text, the protocol ring in Settings, saved and printed
 * files and the support mail outbox.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Settings = ValneTro.Properties.Settings;

namespace ValneTro.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void GeneratedProtocolShowsTheDeviceDataAndTheNamesAndGoesIntoTheRing()
        {
            // The using blocks dispose the inner App before the outer Device, so the app closes
            // while the device still exists.
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                // Puts the ring's write index on slot 49 to exercise the wrap: the assertions
                // below expect the new protocol in slot 49 and the index back at 0.
                Ui.Run(() => Settings.Default.indxRTFString = 49);
                // Three names are passed, so three name dialogs are expected in this order, and
                // each answer must appear in the protocol text.
                Generate(app, "Max Muster", "Presse 4", "Stab 30 mm");
                string text = Ui.Run(() => app.Get<RichTextBox>("ProtokollRichTextBox").Text);
                // Reads the private fingerPrint field of the object that Security.GetFingerPrint
                // returns, so the printed fingerprint is compared with the one the app computes.
                string fingerprint = Ui.Run(() => Priv.Get<string>(Priv.Call(typeof(Security), "GetFingerPrint"), "fingerPrint"));
                foreach (string s in new[] { "VTS-2024-0001-000123", "Max Muster", "Presse 4", "Stab 30 mm", fingerprint, "Temperaturkompensation" })
                {
                    Assert.Contains(s, text);
                }
                Assert.Equal(0, Ui.Run(() => Settings.Default.indxRTFString));
                Assert.Contains("Max Muster", Ui.Run(() => Settings.Default.RTFstringArray[49]));
                Assert.NotEqual("", Ui.Run(() => Settings.Default.RTFdateArray[49]));
                // A generated protocol enables save-as and print; the cancel tests below expect
                // save-as to stay disabled when generation stops.
                Assert.True(Ui.Run(() => app.Get<Button>("ProtokollSpeichernUnterButton").Enabled && app.Get<Button>("ProtokollDruckenButton").Enabled));
            }
        }

        /// <summary>
        /// An empty answer and a cancelled dialog each end generation with their own error text,
        /// looked up as sErrorMessages[0, error].
        /// </summary>
        [Theory]
        [InlineData("", 75)]
        [InlineData(null, 76)]
        public void NameDialogLeftEmptyOrCancelledStopsTheProtocolWithItsError(string name, int error)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                // Discards dialogs recorded during login so that only those raised by Generate are
                // checked.
                DialogWatcher.Take();
                string before = Ui.Run(() => app.Get<RichTextBox>("ProtokollRichTextBox").Text);
                Generate(app, name);
                var seen = DialogWatcher.Take();
                // Exactly one name dialog must appear, so generation stops at the first bad answer
                // instead of asking for further names.
                Assert.Single(seen, s => s.StartsWith("GarririxTextBox"));
                Assert.Contains(seen, s => s.StartsWith("GarririxMessageBox") && s.Contains(mainForm.sErrorMessages[0, error]));
                // The previous protocol text stays in place when generation fails.
                Assert.Equal(before, Ui.Run(() => app.Get<RichTextBox>("ProtokollRichTextBox").Text));
                Assert.False(Ui.Run(() => app.Get<Button>("ProtokollSpeichernUnterButton").Enabled));
            }
        }

        [Fact]
        public void ProtocolIsSavedOpenedAgainAndPrintedToThePdfPrinter()
        {
            // Printing goes through CUPS, so the PDF printer must exist before the app prints.
            EnsurePdfPrinter();
            string sip = Path.Combine(Path.GetTempPath(), "valnetro-protocol-test.sip");
            // Removes any earlier file at this path so the save has to write it anew.
            File.Delete(sip);
            // The test looks for the printer's output in the PDF folder under the user's home,
            // created here so it can be listed.
            string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(pdfDir);
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                Generate(app, "Max Muster", "Presse 4", "Stab 30 mm");
                var box = app.Get<RichTextBoxPrintCtrl>("ProtokollRichTextBox");
                string rtf = Ui.Run(() => box.Rtf);
                string text = Ui.Run(() => box.Text);
                Assert.Contains("Wiederanlaufverzögerung", text);

                // The helper answers the save dialog by typing the target folder and then the full
                // path.
                DialogWatcher.Expect("DialogForm", f => FileDialog(f, sip, "Save"));
                app.Click("ProtokollSpeichernUnterButton");
                // The saved file must hold exactly the RTF of the box.
                Assert.Equal(rtf, File.ReadAllText(sip));

                // Clearing the box first proves the text comes back from the file rather than
                // staying on screen.
                Ui.Run(() => box.Clear());
                DialogWatcher.Expect("DialogForm", f => FileDialog(f, sip, "Open"));
                app.Click("ProtokollOeffnenButton");
                // Trailing whitespace is ignored; only the content must survive the save and open
                // round trip.
                Assert.Equal(text.TrimEnd(), Ui.Run(() => box.Text.TrimEnd()));

                // Files already in the folder are remembered so only a new output counts.
                string[] before = Directory.GetFiles(pdfDir);
                DialogWatcher.Expect("DialogForm", f => DialogWatcher.Click(f, "OK"));
                app.Click("ProtokollDruckenButton");
                string pdf = null;
                // Polls up to 100 times every 200 ms, about 20 seconds, for a new file larger than
                // 1000 bytes, so an empty or just-started file is not taken.
                for (int i = 0; i < 100 && pdf == null; i++)
                {
                    Thread.Sleep(200);
                    pdf = Directory.GetFiles(pdfDir).Except(before).FirstOrDefault(p => new FileInfo(p).Length > 1000);
                }
                Assert.NotNull(pdf);
                // Waits a little longer so the printer can finish writing before the header is
                // read.
                Thread.Sleep(500);
                // A PDF file starts with the bytes %PDF.
                Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            }
        }

        [Fact]
        public void SupportMailGoesToTheOutboxWithTheScreenshots()
        {
            // A fresh outbox folder per test, set in the process environment, keeps earlier mails
            // out of the single-folder check below.
            string outbox = Path.Combine(Path.GetTempPath(), "valnetro-outbox-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("VALNETRO_OUTBOX", outbox);
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                DialogWatcher.Take();
                // The confirmation box is answered with Yes by its English or German caption; the
                // decision and Info windows are only recorded, with nothing clicked.
                DialogWatcher.Expect("MessageBoxForm", f => DialogWatcher.Click(f, "Yes", "Ja"));
                DialogWatcher.Expect("GarririxErrorDecision", f => { });
                DialogWatcher.Expect("InfoForm", f => { });
                app.Click("infoAnGarririxToolStripMenuItem");
                var seen = DialogWatcher.Take();
                // Recorded entries have the form name:details, so the part before the first colon
                // gives the order of the windows.
                Assert.Equal(new[] { "MessageBoxForm", "GarririxErrorDecision", "InfoForm" }, seen.Select(s => s.Substring(0, s.IndexOf(':'))));
                // The mail is written as one folder holding message.txt and the screenshots.
                string dir = Directory.GetDirectories(outbox).Single();
                string message = File.ReadAllText(Path.Combine(dir, "message.txt"));
                Assert.Contains("To: support@vendor.example", message);
                Assert.Contains("Subject: Dordevel+Quadalio Help Message GarsaZa-safety", message);
                // One screenshot per view; online the error status view is captured as well.
                foreach (string png in new[] { "StandardParameters", "ExpertParameters", "Diagnostics", "ErrorStatus", "VersionInfo" })
                {
                    byte[] bytes = File.ReadAllBytes(Path.Combine(dir, png + ".png"));
                    // Bytes 1 to 3 of the PNG signature spell PNG.
                    Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(bytes, 1, 3));
                }
                // After the mail only the main window may still be visible.
                Assert.Equal(new[] { app.Form }, Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray()));
            }
        }

        // Offline the error status can't be read: the screenshots show the windows, and the
        // captured Info window is closed again.
        [Fact]
        public void OfflineSupportMailCarriesRealScreenshotsAndLeavesOnlyTheMainWindow()
        {
            string outbox = Path.Combine(Path.GetTempPath(), "valnetro-outbox-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("VALNETRO_OUTBOX", outbox);
            using (var app = new App())
            {
                app.Click("WeiterButton");
                DialogWatcher.Expect("MessageBoxForm", f => DialogWatcher.Click(f, "Yes", "Ja"));
                // No error decision window is expected here, only the confirmation and the Info
                // window.
                DialogWatcher.Expect("InfoForm", f => { });
                app.Click("infoAnGarririxToolStripMenuItem");
                // Clears the recorded dialogs; their order is not checked in this test.
                DialogWatcher.Take();
                string dir = Directory.GetDirectories(outbox).Single();
                foreach (string png in new[] { "StandardParameters", "ExpertParameters", "Diagnostics", "VersionInfo" })
                {
                    // Colours inside the window, below the menu and the tab strip.
                    var colours = new HashSet<int>();
                    using (var bitmap = new Bitmap(Path.Combine(dir, png + ".png")))
                    {
                        // Samples every fourth pixel from 10% to 90% of the width and 10% to 80%
                        // of the height; for an 800 by 600 image that is x 80 to 716 and y 60 to
                        // 476.
                        for (int x = bitmap.Width / 10; x < bitmap.Width * 9 / 10; x += 4)
                        {
                            for (int y = bitmap.Height / 10; y < bitmap.Height * 8 / 10; y += 4)
                            {
                                colours.Add(bitmap.GetPixel(x, y).ToArgb());
                            }
                        }
                    }
                    // More than one colour means the capture shows content rather than a single
                    // flat colour; the file name serves as the failure message.
                    Assert.True(colours.Count > 1, png);
                }
                Assert.Equal(new[] { app.Form }, Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray()));
            }
        }

        [Fact]
        public void ReadProtocolsListsTheRingNewestFirstAndShowsTheChosenOne()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogInLevel3();
                Ui.Run(() =>
                {
                    // With the write index at 5, slots 4 and 3 are the two most recent, and slot 4
                    // gets the later date.
                    Settings.Default.indxRTFString = 5;
                    Settings.Default.RTFstringArray[3] = @"{\rtf1\ansi older protocol\par}";
                    Settings.Default.RTFdateArray[3] = "01.02.2024 10:00:00";
                    Settings.Default.RTFstringArray[4] = @"{\rtf1\ansi newer protocol\par}";
                    Settings.Default.RTFdateArray[4] = "02.02.2024 11:00:00";
                });
                string[] items = null;
                // The chooser is a plain Form with one ListBox: its items are captured, the second
                // is picked and the OK button pressed.
                DialogWatcher.Expect("Form", f =>
                {
                    ListBox list = DialogWatcher.All(f).OfType<ListBox>().Single();
                    items = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    list.SelectedIndex = 1;
                    DialogWatcher.All(f).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                });
                app.Click("rEADPROTOCOLSToolStripMenuItem");
                Ui.Pump(300);
                // Labels show the slot number plus one, newest first: slot 4 appears as 5 and slot
                // 3 as 4.
                Assert.Equal(new[] { "5:  02.02.2024 11:00:00", "4:  01.02.2024 10:00:00" }, items.Take(2));
                // Choosing the second entry loads slot 3, whose RTF text is "older protocol".
                Assert.Equal("older protocol", Ui.Run(() => app.Get<RichTextBox>("ProtokollRichTextBox").Text.Trim()));
                // Showing a chosen protocol also switches to the protocol tab.
                Assert.Equal("ProtokollTab", Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
            }
        }

        /// <summary>
        /// Opens the Protokoll tab and runs "Protokoll erzeugen" (the designer-wired, hidden button
        /// whose handler calls ProtokollErzeugen(false)); the name dialogs are answered in turn
        /// (null = cancel).
        /// </summary>
        private static void Generate(App app, params string[] names)
        {
            // Answers are queued before the button fires, one per name in the given order, because
            // the dialogs open during the click.
            foreach (string name in names)
            {
                DialogWatcher.Expect("GarririxTextBox", f =>
                {
                    if (name == null)
                    {
                        DialogWatcher.Click(f, "Abbrechen");
                        return;
                    }
                    DialogWatcher.Type(f, "InputTextBox", name);
                    Priv.Get<Button>(f, "OK_Button").PerformClick();
                });
            }
            // The protocol tab index is read from the app's own field instead of being hard-coded.
            int tab = app.Get<int>("s32TabIndexProtokoll");
            Ui.Run(() =>
            {
                Priv.Get<TabControl>(app.Form, "tabControl1").SelectedIndex = tab;
                Priv.Call(Priv.Get<Button>(app.Form, "ProtokollErzeugenButton"), "OnClick", EventArgs.Empty);
            });
            // Gives the app 300 ms of message handling so the queued dialogs are answered and the
            // protocol is drawn.
            Ui.Pump(300);
        }

        /// <summary>
        /// Types the file's folder, then the file name into Mono's file dialog, each with Save/Open
        /// (the dialog starts in the last folder used, which may no longer exist).
        /// </summary>
        private static void FileDialog(Form f, string path, string button)
        {
            // The first editable drop-down combo box in the dialog is used as the file name field.
            ComboBox name = DialogWatcher.All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            foreach (string text in new[] { Path.GetDirectoryName(path), path })
            {
                name.Text = text;
                DialogWatcher.Click(f, button);
            }
        }

        /// <summary>A running CUPS with the cups-pdf printer "PDF" as default, as .ci/run sets it up.</summary>
        private static void EnsurePdfPrinter()
        {
            // Starts cupsd if no such process runs; if the default printer is not PDF, adds a
            // cups-pdf queue named PDF and makes it the default. WaitForExit holds the test until
            // the setup is done.
            Process.Start("bash", "-c \"pgrep -x cupsd >/dev/null || { cupsd; sleep 1; }; lpstat -d 2>/dev/null | grep -q PDF || { lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E; lpoptions -d PDF; }\"").WaitForExit();
        }
    }
}

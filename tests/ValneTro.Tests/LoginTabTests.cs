/*
 * Drives the real main form through App on the shared GUI thread to check the log-in page and
 * program life cycle. Where a connected device is needed, a Device is created first. Assertions
 * read the resulting level (-1 logged off, 0 offline, 1 to 3 logged in), status-bar labels and
 * dialog texts. A test calls DialogWatcher.Take before a step so that the next Take holds only
 * that step's dialogs. A dialog that needs an answer gets a DialogWatcher.Expect handler before
 * the click that opens it. Expected messages come from the program's own text tables rather than
 * copies of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>
    /// Jobs of the An-/Abmelden tab and the program's life cycle: exit, automatic log-off, access
    /// mode, log-in, forced password change, reset to delivery state, "weiter", log-off, the info
    /// dialog and the website.
    /// </summary>
    public class LoginTabTests
    {
        /// <summary>
        /// Error text n from row 0 of the program's table, so a test follows the program's wording
        /// if it changes.
        /// </summary>
        private static string E(int n)
        {
            return mainForm.sErrorMessages[0, n];
        }

        /// <summary>"Abmelden" on the An-/Abmelden tab (a no-op while the button is disabled).</summary>
        private static void LogOff(App app)
        {
            // Switches to the first page so the button is clicked on the page it belongs to, even
            // when a test left another tab open.
            Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedIndex = 0);
            app.Click("AbmeldenButton");
        }

        /// <summary>Logs off, then logs in as a user does, without answering the forced password change.</summary>
        private static List<string> Login(App app, int level, string password)
        {
            // Logging off first means every attempt starts from level -1, whatever the previous
            // log-in left behind.
            LogOff(app);
            app.Check(level == 1 ? "Ebene1RadioButton" : "Ebene2RadioButton");
            app.SetText(level == 1 ? "PasswordEbene1TextBox" : "PasswordEbene2TextBox", password);
            app.Click("AnmeldenButton");
            // The returned texts let callers check refusals such as E(16) or the change-password
            // window without a separate Take.
            return DialogWatcher.Take();
        }

        private static string Status(App app, string name)
        {
            return app.Get<ToolStripStatusLabel>(name).Text;
        }

        [Fact]
        public void ExitSavesTheWindowPlaceAndTheNextStartRestoresIt()
        {
            // A size and place unlike any default, so a restore from settings is told apart from a
            // fresh layout.
            var bounds = new Rectangle(40, 30, 1000, 720);
            using (var app = new App())
            {
                Ui.Run(() => app.Form.Bounds = bounds);
                app.Click("beendenToolStripMenuItem");
                // Closing runs through the message loop, so the pump gives it time before
                // IsDisposed is checked.
                Ui.Pump(500);
                Assert.True(Ui.Run(() => app.Form.IsDisposed));
            }
            // Reload rereads the stored settings, so the second App gets what exit wrote rather
            // than what is still held in memory.
            Ui.Run(() => Properties.Settings.Default.Reload());
            using (var app = new App())
            {
                Assert.Equal(bounds, Ui.Run(() => app.Form.Bounds));
            }
        }

        [Fact]
        public void AMinimizedWindowIsNotRestoredMinimized()
        {
            // Writes a minimized state into the settings before the form starts, as a previous run
            // closed while minimized would leave it.
            Ui.Run(() => Properties.Settings.Default.frmState = FormWindowState.Minimized);
            using (var app = new App())
            {
                Assert.Equal(FormWindowState.Normal, Ui.Run(() => app.Form.WindowState));
            }
        }

        // The timer asks the idle stand-in every five seconds; the offset adds idle time.
        // The pump lasts past the next check after a log-off, so a second error 29 would be seen.
        [Theory]
        [InlineData(1, 300000, true)]
        [InlineData(1, 0, false)]
        [InlineData(3, 300000, false)]
        public void FiveIdleMinutesLogOffLevelsOneAndTwo(int level, int offset, bool loggedOff)
        {
            // A log-in at any level needs the Device; without one it fails with error 5 (see
            // LoginWithoutDeviceShowsErrorFive).
            using (var device = new Device())
            using (var app = new App())
            {
                if (level == 3)
                {
                    app.LogInLevel3();
                }
                else
                {
                    app.LogIn(level, "Ebene1Std");
                }
                DialogWatcher.Take();
                // Idle time starts below one minute, so without the offset the five-minute limit
                // cannot be reached during the 12 s pump.
                Assert.InRange(mainForm.GetIdleTime(), 0u, 60000u);
                try
                {
                    // 300000 ms is five minutes of added idle time, and 12000 ms covers at least
                    // two of the five-second checks. Cases: (1, 300000) logs off with one error
                    // 29, (1, 0) stays at 1, (3, 300000) stays at 3.
                    Environment.SetEnvironmentVariable("VALNETRO_IDLE_OFFSET_MS", offset.ToString());
                    Ui.Pump(12000);
                }
                finally
                {
                    // Cleared in finally so a failing assertion cannot leave the offset active for
                    // later tests.
                    Environment.SetEnvironmentVariable("VALNETRO_IDLE_OFFSET_MS", null);
                }
                var seen = DialogWatcher.Take();
                Assert.Equal(loggedOff ? -1 : level, app.Level);
                // Exactly one error 29 is expected: after the first log-off no further message may
                // come from the later check.
                Assert.Equal(loggedOff ? 1 : 0, seen.Count(s => s.Contains(E(29))));
            }
        }

        [Fact]
        public void AccessModeShortcutsOpenTheMatchingPasswordBoxAndEnterLogsIn()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                var box1 = app.Get<TextBox>("PasswordEbene1TextBox");
                var box2 = app.Get<TextBox>("PasswordEbene2TextBox");
                // Picture, label and panel shortcuts; the level-1 label is nurAnzeigeLabel.
                foreach (var click in new[] { "password2PictureBox", "nurAnzeigeLabel", "Password2TextBoxPanel", "password1PictureBox" })
                {
                    // Only the level-2 shortcuts have a 2 in their name; nurAnzeigeLabel has none
                    // and so counts as level 1.
                    bool one = !click.Contains("2");
                    app.Click(click);
                    // The chosen box must be enabled, masked and emptied, and the other one must
                    // not be all three.
                    Assert.Equal(one, Ui.Run(() => box1.Enabled && box1.UseSystemPasswordChar && box1.Text == ""));
                    Assert.Equal(!one, Ui.Run(() => box2.Enabled && box2.UseSystemPasswordChar && box2.Text == ""));
                    Assert.True(app.Get<Button>("AnmeldenButton").Enabled);
                    Assert.False(app.Get<Button>("WeiterButton").Enabled);
                }
                // Offline turns off both password boxes and Anmelden and turns on Weiter, the
                // reverse of the loop above.
                app.Click("offlinePictureBox");
                Assert.True(app.Get<RadioButton>("OfflineRadioButton").Checked);
                Assert.False(Ui.Run(() => box1.Enabled || box2.Enabled || app.Get<Button>("AnmeldenButton").Enabled));
                Assert.True(app.Get<Button>("WeiterButton").Enabled);

                // The first log-in replaces the standard password (see
                // FirstLoginReplacesBothStandardPasswords), so the Enter log-in below must use
                // App.Pw1.
                app.LogIn(1, "Ebene1Std");
                LogOff(app);
                app.Click("password1PictureBox");
                app.SetText("PasswordEbene1TextBox", App.Pw1);
                // Enter is raised through the box's protected OnKeyDown, the same path a real key
                // press takes.
                Ui.Run(() => Priv.Call(box1, "OnKeyDown", new KeyEventArgs(Keys.Enter)));
                Ui.Pump(300);
                Assert.Equal(1, app.Level);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void LoginShowsTheDeviceInTheStatusBar(int level)
        {
            // The serial number and bus address are passed to Device so the status bar can be
            // checked for them; address 0 is shown as Master.
            using (var device = new Device("--serial", "VTS-2024-0001-000777", "--address", "0"))
            using (var app = new App())
            {
                app.LogIn(level, level == 1 ? "Ebene1Std" : "Ebene2Std");
                Assert.Equal(level, app.Level);
                // Only the firmware name prefix is checked, so any minor version passes.
                Assert.Contains("GarsaZa_uC1_FW_1.", Status(app, "firmwareVersionStatusLabel"));
                Assert.Contains("VTS-2024-0001-000777", Status(app, "SerialnumberStatusStrip"));
                Assert.EndsWith("Master", Status(app, "MusBusAddrStatusLabel"));
                // The level icons are blank placeholders of one size: only their presence is seen.
                Assert.NotNull(app.Get<ToolStripStatusLabel>("LevelStatusStrip").Image);
            }
        }

        [Fact]
        public void WrongPasswordsAreRefusedAndTheFifthLocksForSixtySeconds()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                // Attempts one to four each give E(16) and leave the program logged off.
                for (int i = 1; i < 5; i++)
                {
                    var seen = Login(app, 2, "Falsch" + i);
                    Assert.Contains(seen, s => s.StartsWith("GarririxMessageBox") && s.Contains(E(16)));
                    Assert.Equal(-1, app.Level);
                }
                bool locked = false;
                // Registered before the fifth attempt because the wait form opens during it. The
                // handler records that OK is disabled and the window can't be closed. Setting the
                // remaining seconds to 1 ends the wait after one second instead of sixty.
                DialogWatcher.Expect("GarririxWait60SecondsForm", f =>
                {
                    locked = !Priv.Get<Button>(f, "OK_Button").Enabled && !f.ControlBox;
                    Priv.Set(f, "s32RemainingSeconds_g", 1);
                });
                var last = Login(app, 2, "Falsch5");
                Assert.Contains(last, s => s.Contains(E(84)));
                Assert.True(locked);
                Assert.Equal(-1, app.Level);
            }
        }

        [Fact]
        public void LoginWithoutDeviceShowsErrorFive()
        {
            // No Device is created, so the log-in can't reach a device and error 5 is expected.
            using (var app = new App())
            {
                var seen = Login(app, 1, "Ebene1Std");
                Assert.Contains(seen, s => s.Contains(E(5)));
                Assert.Equal(-1, app.Level);
            }
        }

        [Fact]
        public void TabClickBeforeLoginKeepsTheLoginPageAndLoginStillWorks()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                var tabs = app.Get<TabControl>("tabControl1");
                Ui.Run(() =>
                {
                    Rectangle tab = tabs.GetTabRect(1);
                    // Presses the mouse 5 px inside the second tab's header, as a user's click
                    // would, through the protected OnMouseDown.
                    Priv.Call(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.X + 5, tab.Y + 5, 0));
                });
                Ui.Pump(200);
                Assert.Equal(0, Ui.Run(() => tabs.SelectedIndex));
                app.LogIn(1, "Ebene1Std");
                Assert.Equal(1, app.Level);
                // The log-off from another tab (as the idle log-off does) still shows the log-in page.
                Ui.Run(() => tabs.SelectedIndex = 1);
                // Calls the form's private Abmelden directly, the path the idle log-off takes,
                // while page 1 is selected.
                Ui.Run(() => Priv.Call(app.Form, "Abmelden"));
                Assert.Equal(0, Ui.Run(() => tabs.SelectedIndex));
            }
        }

        [Fact]
        public void FirstLoginReplacesBothStandardPasswords()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                // Logging in with a standard password opens the window that replaces both
                // passwords. The two standard passwords then fail with E(16), and App.Pw1 and
                // App.Pw2 log in.
                app.LogIn(2, "Ebene2Std");
                var seen = DialogWatcher.Take();
                Assert.Contains(seen, s => s.StartsWith("GarririxChangeBothPasswordsWindow"));
                Assert.Contains(seen, s => s.Contains(E(26)));
                // The device must have received order 22 during the password change.
                Assert.Contains("order 22", device.Log);
                Assert.Equal(2, app.Level);
                Assert.Contains(E(16), string.Join("|", Login(app, 1, "Ebene1Std")));
                Assert.Contains(E(16), string.Join("|", Login(app, 2, "Ebene2Std")));
                Login(app, 1, App.Pw1);
                Assert.Equal(1, app.Level);
                Login(app, 2, App.Pw2);
                Assert.Equal(2, app.Level);
            }
        }

        [Theory]
        [InlineData(true, "Y")]
        [InlineData(true, "y")]
        [InlineData(false, "Y")]
        public void ResetPasswordBringsTheDeviceBackToDeliveryState(bool confirm, string letter)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                // Both handlers are registered before the log-in with the reset password, in the
                // order the dialogs are expected.
                DialogWatcher.Expect("GarririxDecision", f => DialogWatcher.Click(f, confirm ? "Ja" : "Nein"));
                DialogWatcher.Expect("GarririxTextBox", f =>
                {
                    DialogWatcher.Type(f, "InputTextBox", letter);
                    Priv.Get<Button>(f, "OK_Button").PerformClick();
                });
                var seen = Login(app, 1, "Werkszustand");
                // Only a confirmed uppercase Y resets: (true, Y) resets, (true, y) and (false, Y)
                // give E(12).
                bool reset = confirm && letter == "Y";
                Assert.Equal(reset, seen.Any(s => s.Contains(mainForm.getSuccessMessage(0, 4))));
                Assert.Equal(!reset, seen.Any(s => s.Contains(E(12))));
                Assert.Equal(-1, app.Level);
                // After a reset App.Pw1 is refused and the standard password works again. Without
                // one, App.Pw1, set by the log-in above, still logs in.
                Login(app, 1, App.Pw1);
                Assert.Equal(reset ? -1 : 1, app.Level);
                if (reset)
                {
                    app.LogIn(1, "Ebene1Std");
                    Assert.Equal(1, app.Level);
                }
            }
        }

        [Fact]
        public void WeiterOfflineOpensTheParameterTabs()
        {
            using (var app = new App())
            {
                // Without a Device, Weiter opens the parameter pages at level 0, the offline
                // level.
                app.Click("WeiterButton");
                Assert.Equal(0, app.Level);
                Assert.Equal(1, Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedIndex));
                Assert.True(app.Get<ToolStripMenuItem>("extrasToolStripMenuItem").Enabled);
                Assert.True(app.Get<ToolStripMenuItem>("BenutzerdatenOeffnenToolStripMenuItem").Enabled);
                Assert.NotNull(app.Get<ToolStripStatusLabel>("LevelStatusStrip").Image);
            }
        }

        [Fact]
        public void LogOffDropsTheLevelAndTheDeviceData()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                LogOff(app);
                Assert.Equal(-1, app.Level);
                // The serial number label goes back to its caption from the text table.
                Assert.Equal(mainForm.textArray[0, (int)mainForm.textIndex.Seriennummer], Status(app, "SerialnumberStatusStrip"));
                Assert.Null(app.Get<ToolStripStatusLabel>("LevelStatusStrip").Image);
                Assert.False(app.Get<Button>("StandardParameterSchreibenButton").Enabled);
                // The communication object is released on log-off, so device data are gone.
                Assert.Null(app.Get<object>("myCommunication_g"));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InfoShowsTheProgramVersionAndTheFirmwareWhenKnown(bool loggedIn)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                if (loggedIn)
                {
                    app.LogIn(1, "Ebene1Std");
                    DialogWatcher.Take();
                }
                app.Click("infoToolStripMenuItem");
                // Single makes the test fail unless exactly one info dialog was seen.
                string info = DialogWatcher.Take().Single(s => s.StartsWith("InfoForm"));
                Assert.Contains("1.60.0.9 RELEASE", info);
                // The firmware name appears only once a log-in has read it from the device.
                Assert.Equal(loggedIn, info.Contains("GarsaZa_uC1_FW_1."));
            }
        }

        // The browser stand-in (stubs/browser) on PATH records the address.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void WebsiteMenuStartsTheBrowserWithTheAddress(int language)
        {
            // GetTempFileName creates an empty file, so a length above zero shows the browser has
            // written to it.
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
            // The recording browser's folder is put ahead of the rest of PATH, so it is found
            // first; the separator used is a colon.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo.Root, "stubs", "browser") + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (var app = new App(language))
            {
                app.Click("wwwmayserToolStripMenuItem");
                // Waits up to 50 rounds of 100 ms for the browser to write, then the contents are
                // checked.
                for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++)
                {
                    Ui.Pump(100);
                }
                Assert.Equal("[http://www.sensors.example]", File.ReadAllText(log).Trim());
                // Opening the website must not close or hide the main window.
                Assert.True(Ui.Run(() => app.Form.Visible && !app.Form.IsDisposed));
            }
        }
    }
}

/*
 * Drives the main window's Extras menu end to end. Each test builds an App (the main window) and,
 * where it needs hardware, a Device process on the serial port. It then queues dialog answers with
 * DialogWatcher.Expect before clicking the menu item that opens the dialog. Afterwards it reads
 * back the result through DialogWatcher.Take, the device's order log and the program's private
 * fields. Take also clears the recorded dialogs, so tests call it right after login to drop the
 * login dialogs. Settings.Default is shared by all tests, so tests that change it put it back in a
 * finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Settings = ValneTro.Properties.Settings;

namespace ValneTro.Tests
{
    /// <summary>The Extras menu (language, units, passwords, resets, error status, USB behaviour).</summary>
    public class ExtrasTests
    {
        /// <summary>
        /// The row is the language (0 is the App default) and the column is the text index;
        /// comparing with this table keeps assertions independent of the wording.
        /// </summary>
        private static string T(int language, mainForm.textIndex index)
        {
            return mainForm.textArray[language, (int)index];
        }

        /// <summary>
        /// Leaves the start screen without a device by choosing offline mode and pressing Weiter;
        /// the pump gives the GUI thread time to show the next screen.
        /// </summary>
        private static void Offline(App app)
        {
            app.Check("OfflineRadioButton");
            app.Click("WeiterButton");
            Ui.Pump(200);
        }

        private static void ChooseLanguage(App app, int language)
        {
            // The answer is queued before the click because the watcher uses only an answer
            // already queued when it first sees the dialog; a dialog seen with none queued is
            // simply closed.
            DialogWatcher.Expect("changeLanguageForm", f =>
            {
                Priv.Get<ComboBox>(f, "comboBox").SelectedIndex = language;
                Priv.Get<Button>(f, "OK_Button").PerformClick();
            });
            app.Click("spracheAendernToolStripMenuItem");
            Ui.Pump(300);
        }

        /// <summary>
        /// Queues one button press for the next dialog of the given type; it is used only if such a
        /// dialog opens later.
        /// </summary>
        private static void Answer(string type, string button)
        {
            DialogWatcher.Expect(type, f => Priv.Get<Button>(f, button).PerformClick());
        }

        private static void ChangePassword(string menu, App app, string oldPw, string newPw)
        {
            DialogWatcher.Expect("GarririxChangePasswordWindow", f =>
            {
                DialogWatcher.Type(f, "PWOldTextBox", oldPw);
                DialogWatcher.Type(f, "PWNewTextBox", newPw);
                DialogWatcher.Type(f, "PWNew2ndTextBox", newPw);
                // When the dialog keeps OK disabled for the entered values, Abort is pressed
                // instead, so the dialog does not stay open.
                Button ok = Priv.Get<Button>(f, "OK_Button");
                (ok.Enabled ? ok : Priv.Get<Button>(f, "AbortButton")).PerformClick();
            });
            app.Click(menu);
        }

        /// <summary>Back to the An-/Abmelden tab as a user does, log off, and log in again.</summary>
        private static void LogInAgain(App app, int level, string password)
        {
            // The tab is switched on the GUI thread first, since log-off happens on the first tab;
            // the level must read -1 before the new login.
            Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedIndex = 0);
            app.Click("AbmeldenButton");
            Assert.Equal(-1, app.Level);
            // Every caller passes a non-standard password here, so LogIn queues no forced password
            // change.
            app.LogIn(level, password);
        }

        private static void RestoreUsbSettings()
        {
            // Puts the four USB values back to the defaults declared for the settings, so later
            // tests start from the same timeouts and repetitions; the declared default is stored
            // as text, hence the parse.
            foreach (var p in new[] { "COMPortReadTimeout", "COMPortWriteTimeout", "repetitionsOfUSBRequests", "repetitionsOfEchoRequests" })
            {
                Settings.Default[p] = int.Parse((string)Settings.Default.Properties[p].DefaultValue);
            }
        }

        private static int Count(Device device, string order)
        {
            // Matches the order text followed by a space, so "order 2" does not count a line with
            // "order 22". For example, a log with two "order 22 ..." lines and one "order 20 ..."
            // line gives 2 for "order 22".
            return device.Log.Split('\n').Count(l => l.Contains(order + " "));
        }

        private static object Comm(App app)
        {
            // The main window's communication object; its getters and setters are reached by name
            // through Priv.
            return app.Get<object>("myCommunication_g");
        }

        [Fact]
        public void LanguageChangeRenamesLabelsAndMenusAndSavesTheChoice()
        {
            using (var app = new App())
            {
                Offline(app);
                // Switching to language 1 must rename the controls at once; the button and menu
                // texts are compared with row 1 of the text table.
                ChooseLanguage(app, 1);
                Assert.Equal(T(1, mainForm.textIndex.Anmelden), app.Get<Button>("AnmeldenButton").Text);
                Assert.Equal(T(1, mainForm.textIndex.SpracheAendern), app.Get<ToolStripMenuItem>("spracheAendernToolStripMenuItem").Text);
                // The inch/Fahrenheit item is available in language 1 and no longer available
                // after switching back to language 0.
                Assert.True(Ui.Run(() => app.Get<ToolStripMenuItem>("DisplayInchAndFahrenheitToolStripMenuItem").Available));
                Ui.Pump(500);
                // Reload drops the in-memory settings and reads the stored ones, so reading 1
                // afterwards shows the choice was saved and not only set.
                Ui.Run(() => Settings.Default.Reload());
                Assert.Equal(1, Settings.Default.language);
                ChooseLanguage(app, 0);
                Assert.Equal(T(0, mainForm.textIndex.Anmelden), app.Get<Button>("AnmeldenButton").Text);
                Assert.False(Ui.Run(() => app.Get<ToolStripMenuItem>("DisplayInchAndFahrenheitToolStripMenuItem").Available));
            }
        }

        [Fact]
        public void InchAndFahrenheitShowInEnglishUnitLabels()
        {
            // Starts in language 1, where the inch/Fahrenheit item is offered.
            using (var app = new App(1))
            {
                try
                {
                    Offline(app);
                    app.Click("DisplayInchAndFahrenheitToolStripMenuItem");
                    string cm = app.Get<TextBox>("StandardWEinsSP1Eingabefeld").Text;
                    // The unit label appends the value in inches, rounded to two places: a field
                    // text of 100 gives "cm (39.37\")".
                    Assert.Equal("cm (" + Math.Round(int.Parse(cm) / 2.54, 2) + "\")", app.Get<Label>("StandardWEinsSP1UnitLabel").Text);
                    Assert.Equal(T(1, mainForm.textIndex.Warnfeld250MitZoll), app.Get<Label>("StandardWEinsSP2RangeLabel").Text);
                    Assert.Equal(T(1, mainForm.textIndex.Konstant18GradMitFahrenheit), app.Get<RadioButton>("ExpertenWEinsWZweiTempKompKonst18_RadioButton").Text);
                    Assert.True(Settings.Default.displayInchAndFahrenheit);
                    app.Click("DisplayInchAndFahrenheitToolStripMenuItem");
                    Assert.Equal("cm", app.Get<Label>("StandardWEinsSP1UnitLabel").Text);
                }
                finally
                {
                    // Settings.Default is static and shared with the other tests, so the option is
                    // cleared even when an assertion fails.
                    Settings.Default.displayInchAndFahrenheit = false;
                }
            }
        }

        [Fact]
        public void OwnPasswordChangeIsWrittenAndTheNewPasswordLogsIn()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                // Logging in with the standard password makes App.LogIn answer the forced change,
                // so afterwards the passwords are Pw1 and Pw2; Take drops the dialogs of that
                // login.
                app.LogIn(2, "Ebene2Std");
                DialogWatcher.Take();
                ChangePassword("passwortAendernToolStripMenuItem", app, App.Pw2, "Delta987");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(mainForm.getErrorMessage(0, 22)));
                // A second change in the same session takes the password just set as the old one.
                ChangePassword("passwortAendernToolStripMenuItem", app, "Delta987", "Foxtrot65");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(mainForm.getErrorMessage(0, 22)));
                // Three writes of order 22: one from the forced change at login and one for each
                // of the two changes here.
                Assert.Equal(3, Count(device, "order 22"));
                // Logging in with the last password shows that it was stored.
                LogInAgain(app, 2, "Foxtrot65");
                Assert.Equal(2, app.Level);
            }
        }

        /// <summary>
        /// Covers a wrong old password, a new password equal to a standard one, and "aaab", which
        /// must be refused without any message box (-1).
        /// </summary>
        [Theory]
        [InlineData("Wrong999", "Delta987", Error.WRONG_PASSWORD_LVL1_C)]
        [InlineData(App.Pw1, "Ebene2Std", Error.PASSWORD_NOT_ALLOWED_C)]
        [InlineData(App.Pw1, "aaab", -1)]
        public void BadPasswordChangeIsRefusedAndNothingIsWritten(string oldPw, string newPw, int message)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                DialogWatcher.Take();
                ChangePassword("passwortAendernToolStripMenuItem", app, oldPw, newPw);
                // Each seen entry reads "type: title | texts". Cutting after the first " | "
                // leaves the dialog's label and text-box texts, which must be exactly the expected
                // message, or nothing for -1.
                var seen = DialogWatcher.Take().Where(s => s.StartsWith("GarririxMessageBox"));
                Assert.Equal(message < 0 ? new string[0] : new[] { mainForm.getErrorMessage(0, message) }, seen.Select(s => s.Substring(s.IndexOf(" | ") + 3)));
                // The single order 20 comes from the forced change at login; a refused change adds
                // no write.
                Assert.Equal(1, Count(device, "order 20"));
            }
        }

        [Theory]
        [InlineData("passwort1AendernToolStripMenuItem", 1, "order 20")]
        [InlineData("passwort2AendernToolStripMenuItem", 2, "order 22")]
        public void LevelThreeChangesPasswordOneOrTwo(string menu, int level, string order)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogInLevel3();
                DialogWatcher.Take();
                // Counted first, because the forced change at login has already written this
                // order.
                int before = Count(device, order);
                // The old password is the one set by the forced change at login.
                ChangePassword(menu, app, level == 1 ? App.Pw1 : App.Pw2, "Echo5432");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(mainForm.getErrorMessage(0, 22)));
                Assert.Equal(before + 1, Count(device, order));
                LogInAgain(app, level, "Echo5432");
                Assert.Equal(level, app.Level);
            }
        }

        [Fact]
        public void ResetToStandardWritesTheDefaultsToTheConnectedDevice()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                // A changed value is written first, so the reset has something to undo; the log
                // then holds one parameter write.
                app.SetText("StandardWEinsSP1Eingabefeld", "90");
                app.Click("StandardParameterSchreibenButton");
                DialogWatcher.Take();
                Assert.Equal(1, Count(device, "order 3 SET_PARAMETERS addr 223"));
                // Yes is queued for the confirmation the reset asks for.
                Answer("GarririxDecision", "YesButton");
                app.Click("angeschlossenesGerätToolStripMenuItem1");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(mainForm.getSuccessMessage(0, Success.PARAMETERRESET_SUCCESSFUL_C)));
                Assert.Equal(2, Count(device, "order 3 SET_PARAMETERS addr 223"));
                Assert.NotEqual("90", app.Get<TextBox>("StandardWEinsSP1Eingabefeld").Text);
                // After the second parameter write, the first 54 entries of the shown parameters
                // must equal the standard set.
                int[] standard = app.Get<int[]>("s32StandardParameters_a");
                int[] shown = app.Get<int[]>("s32ParametersOfCurrentDevice_ag");
                Assert.Equal(standard.Take(54), shown.Take(54));
            }
        }

        [Theory]
        [InlineData("Button1", "order 8 RESET addr 223", 2)]
        [InlineData("Button2", "order 8 RESET addr 191", -1)]
        [InlineData("AbortButton", null, 2)]
        public void ErrorStatusOffersRecoveryAtLevelTwo(string choice, string order, int levelAfter)
        {
            // The device reports the error codes 3 and 1, which the error dialog shows as "0x03
            // 0x01".
            using (var device = new Device("--error", "3,1"))
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                DialogWatcher.Take();
                // Only log text past this length is checked, so orders from the login are left
                // out.
                int orders = device.Log.Length;
                // Three answers are queued for the recovery path: the chosen button, Yes to the
                // follow-up question and "Y" typed into the input box. Answers a path does not
                // reach stay queued until the next App clears them.
                Answer("GarririxErrorDecision", choice);
                Answer("GarririxDecision", "YesButton");
                DialogWatcher.Expect("GarririxTextBox", f =>
                {
                    Priv.Get<TextBox>(f, "InputTextBox").Text = "Y";
                    Priv.Get<Button>(f, "OK_Button").PerformClick();
                });
                app.Click("statusLesenToolStripMenuItem");
                var seen = DialogWatcher.Take();
                Assert.Contains(seen, s => s.StartsWith("GarririxErrorDecision") && s.Contains("0x03 0x01"));
                string log = device.Log.Substring(orders);
                if (order == null)
                {
                    // Abort must write nothing: no reset and no parameters.
                    Assert.DoesNotContain("order 8", log);
                    Assert.DoesNotContain("order 3 ", log);
                }
                else
                {
                    Assert.Contains(order, log);
                }
                // Button2 ends logged off (-1); Button1 and Abort keep level 2.
                Assert.Equal(levelAfter, app.Level);
                // Only Button1 also writes parameters and leaves the diagnosis tab selected.
                if (choice == "Button1")
                {
                    Assert.Contains("order 3 SET_PARAMETERS", log);
                    Assert.Equal("DiagnoseTabPage", Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
                }
            }
        }

        [Fact]
        public void ErrorStatusAtLevelOneOnlyAsksForLevelTwo()
        {
            using (var device = new Device("--error", "3,1"))
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                var seen = DialogWatcher.Take();
                // At level 1 the login only tells the user to log in at level 2 for a reset; no
                // recovery choice is offered.
                Assert.Contains(seen, s => s.StartsWith("GarririxMessageBox") && s.Contains(T(0, mainForm.textIndex.Ebene2AnmeldenFuerReset)));
                Assert.DoesNotContain(seen, s => s.StartsWith("GarririxErrorDecision"));
            }
        }

        [Fact]
        public void FirmwareResetAsksFirstAndLevelThreeResetsAtOnce()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogInLevel3();
                DialogWatcher.Take();
                // Yes is queued for the question the first reset item asks.
                Answer("GarririxDecision", "YesButton");
                app.Click("ResetToolStripMenuItem");
                var seen = DialogWatcher.Take();
                Assert.Contains(seen, s => s.StartsWith("GarririxDecision") && s.Contains(mainForm.textArray[0, 137]));
                Assert.Contains(seen, s => s.Contains(mainForm.getSuccessMessage(0, Success.RESET_SUCCESSFUL_C)));
                Assert.Equal(1, Count(device, "order 8 RESET addr 223"));
                // The second reset item resets at once: no dialog appears and a second reset order
                // is logged.
                app.Click("ResetToolStripMenuItem1");
                Assert.Empty(DialogWatcher.Take());
                Assert.Equal(2, Count(device, "order 8 RESET addr 223"));
            }
        }

        [Fact]
        public void UsbBehaviourIsAppliedKeptInSettingsAndReappliedAtLogin()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                try
                {
                    app.LogInLevel3();
                    // Sets all four values, turns on the echo repetition display and confirms with
                    // OK.
                    DialogWatcher.Expect("SetUSBBehaviourForm", f =>
                    {
                        DialogWatcher.Type(f, "ReadTimeoutTextBox", "1500");
                        DialogWatcher.Type(f, "WriteTimeoutTextBox", "1600");
                        DialogWatcher.Type(f, "RepetitionsOfRequestsTextBox", "4");
                        DialogWatcher.Type(f, "RepetitionsOfEchoRequestsTextBox", "6");
                        Priv.Get<CheckBox>(f, "ShowEchoRequestRepetitions_CheckBox").Checked = true;
                        Priv.Get<Button>(f, "OKButton").PerformClick();
                    });
                    app.Click("USBVerhaltenToolStripMenuItem");
                    DialogWatcher.Take();
                    // The communication object returns its values as text; the read timeout and
                    // request repetitions must already be in use.
                    Assert.Equal("1500", Ui.Run(() => Priv.Call(Comm(app), "getCOMPortReadTimeout")));
                    Assert.Equal("4", Ui.Run(() => Priv.Call(Comm(app), "getRepetitionsOfUSBRequests")));
                    // The echo label is on the diagnosis tab, so that tab is selected before
                    // checking that the label is visible.
                    Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedIndex = app.Get<int>("s32TabIndexDiagnose"));
                    Assert.True(Ui.Run(() => app.Get<Label>("EchoRequestRepetitionsLabel").Visible));
                    Assert.Equal(new[] { 1500, 1600, 4, 6 }, new[] { Settings.Default.COMPortReadTimeout, Settings.Default.COMPortWriteTimeout, Settings.Default.repetitionsOfUSBRequests, Settings.Default.repetitionsOfEchoRequests });
                    // After a new login at level 2, the communication object still reports the
                    // write timeout and echo repetitions set before.
                    LogInAgain(app, 2, App.Pw2);
                    Assert.Equal("1600", Ui.Run(() => Priv.Call(Comm(app), "getCOMPortWriteTimeout")));
                    Assert.Equal("6", Ui.Run(() => Priv.Call(Comm(app), "getRepetitionsOfEchoRequests")));
                }
                finally
                {
                    // Restores the shared USB settings even when an assertion fails.
                    RestoreUsbSettings();
                }
            }
        }

        [Theory]
        [InlineData("ResetToolStripMenuItem1", false)]
        [InlineData("statusLesenToolStripMenuItem", true)]
        public void DeviceGoneShowsTheMenusFailureText(string menu, bool readError)
        {
            using (var app = new App())
            {
                // The device process lives only through the login and is stopped before the menu
                // is clicked, so the menu action finds no device.
                using (var device = new Device())
                {
                    app.LogInLevel3();
                    Ui.Run(() => Priv.Call(Comm(app), "setRepetitionsOfUSBRequests", 1));
                }
                DialogWatcher.Take();
                app.Click(menu);
                // Each menu has its own failure text: the reset item uses one from the text table,
                // and status reading uses one from the error messages.
                string text = readError ? mainForm.getErrorMessage(0, 89) : mainForm.textArray[0, 5];
                Assert.Contains(DialogWatcher.Take(), s => s.StartsWith("GarririxMessageBox") && s.Contains(text));
            }
        }

        /// <summary>
        /// The usable names are listed in the same order as the names array, since the filtered
        /// result keeps that order and the comparison is by position.
        /// </summary>
        [Theory]
        [InlineData(1, "passwortAendernToolStripMenuItem", "spracheAendernToolStripMenuItem")]
        [InlineData(2, "passwortAendernToolStripMenuItem", "spracheAendernToolStripMenuItem", "statusLesenToolStripMenuItem", "ResetToolStripMenuItem")]
        public void ExtrasItemsFollowTheLevel(int level, params string[] usable)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(level, level == 1 ? "Ebene1Std" : "Ebene2Std");
                var items = new[] { "passwortAendernToolStripMenuItem", "spracheAendernToolStripMenuItem", "statusLesenToolStripMenuItem", "ResetToolStripMenuItem",
                    "passwort1AendernToolStripMenuItem", "passwort2AendernToolStripMenuItem", "USBVerhaltenToolStripMenuItem", "ResetToolStripMenuItem1" };
                // An item counts only when it is both enabled and available; the last four names
                // must be left out at levels 1 and 2.
                Assert.Equal(usable, Ui.Run(() => items.Where(n => Priv.Item(app.Form, n).Enabled && Priv.Item(app.Form, n).Available).ToArray()));
            }
        }

        /// <summary>
        /// The same two codes come in either order: with 0 first no error dialog appears at login,
        /// and with 128 first it does.
        /// </summary>
        [Theory]
        [InlineData("0,128", false)]
        [InlineData("128,0", true)]
        public void LoginShowsTheErrorStatusOnlyForRealErrors(string codes, bool shown)
        {
            using (var device = new Device("--error", codes))
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                Assert.Equal(shown, DialogWatcher.Take().Any(s => s.StartsWith("GarririxErrorDecision")));
            }
        }

        /// <summary>
        /// Rows two and three show that the values in use before are 2000 and 10. Row one takes -1
        /// for both timeouts but rejects 0 repetitions. Row two rejects -5 and -2 and takes 0 and
        /// 3. Row three has a non-number and keeps all four old values, even the valid 1500.
        /// </summary>
        [Theory]
        [InlineData("-1", "-1", "0", "0", "-1", "-1", "10", "10")]
        [InlineData("-5", "0", "3", "-2", "2000", "0", "3", "10")]
        [InlineData("1500", "x", "3", "3", "2000", "2000", "10", "10")]
        public void UsbBehaviourTakesOnlyValidValues(string read, string write, string rep, string echo, string readNow, string writeNow, string repNow, string echoNow)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                try
                {
                    app.LogInLevel3();
                    DialogWatcher.Expect("SetUSBBehaviourForm", f =>
                    {
                        DialogWatcher.Type(f, "ReadTimeoutTextBox", read);
                        DialogWatcher.Type(f, "WriteTimeoutTextBox", write);
                        DialogWatcher.Type(f, "RepetitionsOfRequestsTextBox", rep);
                        DialogWatcher.Type(f, "RepetitionsOfEchoRequestsTextBox", echo);
                        // Apply sets the values, then Abort closes the dialog; what Apply took
                        // stays in effect.
                        Priv.Get<Button>(f, "ApplyButton").PerformClick();
                        Priv.Get<Button>(f, "AbortButton").PerformClick();
                    });
                    app.Click("USBVerhaltenToolStripMenuItem");
                    DialogWatcher.Take();
                    Assert.Equal(new[] { readNow, writeNow, repNow, echoNow }, Ui.Run(() => new[] { "getCOMPortReadTimeout", "getCOMPortWriteTimeout", "getRepetitionsOfUSBRequests", "getRepetitionsOfEchoRequests" }.Select(m => (string)Priv.Call(Comm(app), m)).ToArray()));
                }
                finally
                {
                    RestoreUsbSettings();
                }
            }
        }
    }
}

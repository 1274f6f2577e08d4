/*
 * Drives the parameter pages of the main form: field edits and their labels, the inch and
 * Fahrenheit display, and expert mode. It also covers reading and writing through a Device and
 * saving and opening parameter files. Without a device, Offline and Weiter open the pages. File
 * dialogs are answered by an ExpectFile handler registered before the menu click that opens them.
 * Parameter index n is line n of a saved file and element n of the arrays read from the device.
 * Errors are checked as a headline code, a blank line and the code for the value at fault.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValneTro.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Text from row 0 of the program's text table, so checks follow the program's wording.
        /// </summary>
        private static string Txt(mainForm.textIndex i)
        {
            return mainForm.textArray[0, (int)i];
        }

        private static string Err(int n)
        {
            // Error texts are read through getErrorMessage; together with "\n\n" they form the
            // two-part messages checked below.
            return mainForm.getErrorMessage(0, n);
        }

        private static string Text(App app, string name)
        {
            // Reads any named control's text on the GUI thread, since the controls belong to that
            // thread.
            return Ui.Run(() => Priv.Ctl(app.Form, name).Text);
        }

        private static void Offline(App app)
        {
            // The offline choice plus Weiter opens the parameter pages at level 0 without a
            // device; the pump lets the page change finish.
            app.Check("OfflineRadioButton");
            app.Click("WeiterButton");
            Ui.Pump(200);
        }

        /// <summary>
        /// Answers the program's Save/Open file dialog: into the file's folder first (the dialog
        /// starts in the last folder used, which may no longer exist), then the file name.
        /// </summary>
        private static void ExpectFile(string path)
        {
            DialogWatcher.Expect("DialogForm", f =>
            {
                // The private owner field holds the object with the file name box and the
                // open/save button.
                object owner = Priv.Get<object>(f, "owner");
                foreach (string text in new[] { Path.GetDirectoryName(path), path })
                {
                    Priv.Get<ComboBox>(owner, "fileNameComboBox").Text = text;
                    Priv.Get<Button>(owner, "openSaveButton").PerformClick();
                }
            });
        }

        /// <summary>The 64 parameters the stand-in holds, read with order 2 through the program.</summary>
        private static int[] DeviceParameters(App app)
        {
            // Runs the program's own communication object on the GUI thread, so it works only
            // while logged in; myCommunication_g is null after a log-off.
            return Ui.Run(() => (int[])Priv.Call(Priv.Get<object>(app.Form, "myCommunication_g"), "getParameters", 223));
        }

        [Fact]
        public void EditingStandardFieldsMarksDirtyAndRedrawsFieldPictureAndRangeLabels()
        {
            using (var app = new App())
            {
                Offline(app);
                // 150 gives the one-range caption and 80 the two-range caption of the same label.
                app.SetText("StandardWEinsSP1Eingabefeld", "150");
                Assert.Equal(Txt(mainForm.textIndex.EinBereich), Text(app, "WEinsBereichsaufteilungLabelEinBerZwBer"));
                app.SetText("StandardWEinsSP1Eingabefeld", "80");
                Assert.Equal(Txt(mainForm.textIndex.ZweiBereiche), Text(app, "WEinsBereichsaufteilungLabelEinBerZwBer"));
                // The first edit sets the unsaved-changes flag and recolors the write button.
                Assert.True(app.Get<bool>("bParameterWurdenVeraendertOhneZuSchreiben_g"));
                Assert.Equal(SystemColors.ControlLightLight, app.Get<Button>("StandardParameterSchreibenButton").BackColor);
                Assert.Equal("cm", Text(app, "StandardWEinsSP1UnitLabel"));
                app.Check("StandardWZweiBetriebsartBereichNurHauptachseButton");
                Assert.Equal(Txt(mainForm.textIndex.Schutzfeld250), Text(app, "StandardWZweiSP1RangeLabel"));
                app.SetText("StandardWiederAnlaufTextbox", "30");
                // A restart value of 30 is shown beside the field as about one second.
                Assert.Equal("≈ 1 s", Text(app, "StandardAutomWiederanlaufSekundenTextfeld"));
                // The letter a is fed through OnKeyDown and OnKeyPress; Handled set to true means
                // the numeric box rejected it.
                bool handled = Ui.Run(() =>
                {
                    Control box = Priv.Ctl(app.Form, "StandardWiederAnlaufTextbox");
                    Priv.Call(box, "OnKeyDown", new KeyEventArgs(Keys.A));
                    var press = new KeyPressEventArgs('a');
                    Priv.Call(box, "OnKeyPress", press);
                    return press.Handled;
                });
                Assert.True(handled);
            }
        }

        [Fact]
        public void EnglishWithInchShowsInchAndFahrenheitBesideTheFields()
        {
            // Language 1, so expected texts come from row 1 of the text table.
            using (var app = new App(1))
            {
                Offline(app);
                app.Click("DisplayInchAndFahrenheitToolStripMenuItem");
                try
                {
                    app.SetText("StandardWZweiSP2Eingabefeld", "80");
                    // 80 cm / 2.54 = 31.496, shown as 31.5 inch; concatenating 31.5 uses the
                    // current culture, as the program's label does.
                    Assert.Equal("cm (" + 31.5 + "\")", Text(app, "StandardWZweiSP2UnitLabel"));
                    app.Check("StandardWEinsBetriebsartBereichNurHauptachseButton");
                    Assert.Equal(mainForm.textArray[1, (int)mainForm.textIndex.Schutzfeld250MitZoll], Text(app, "StandardWEinsSP1RangeLabel"));
                    app.Check("ExpertenWEinsWZweiTempKompEingabe_RadioButton");
                    app.SetText("ExpertenWEinsWZweiTempKompensationEingabefeld", "-5");
                    // -5 °C is -5 × 9 / 5 + 32 = 23 °F.
                    Assert.EndsWith("°C (23 °F)", Text(app, "ExpertenWEinsWZweiTempKompEingabe_RadioButton"));
                }
                finally
                {
                    // Clicked again in finally, so the inch display is switched back off even if
                    // an assertion fails.
                    app.Click("DisplayInchAndFahrenheitToolStripMenuItem");
                }
            }
        }

        [Fact]
        public void ExpertTabFollowsTheMenuAndChoosingNtcWarns()
        {
            using (var app = new App())
            {
                Offline(app);
                TabControl tabs = app.Get<TabControl>("tabControl1");
                // Without expert mode, selecting page 2 falls back to page 1.
                Ui.Run(() => tabs.SelectedIndex = 2);
                Assert.Equal(1, Ui.Run(() => tabs.SelectedIndex));
                app.Click("expertenmodusAktivierenToolStripMenuItem");
                Assert.Equal(2, Ui.Run(() => tabs.SelectedIndex));
                // Discards dialogs raised by entering expert mode, so the next Take holds only the
                // NTC warning.
                DialogWatcher.Take();
                app.Check("ExpertenWEinsWZweiTempKompNTC_RadioButton");
                // Only the warning's first line is compared, because the dialog text may be
                // wrapped or joined differently.
                Assert.Contains(DialogWatcher.Take(), s => s.StartsWith("InfoFormVariableSize") && s.Contains(Txt(mainForm.textIndex.WarningConnectNTC).Split('\n')[0]));
                Assert.True(app.Get<bool>("bTempHandlingChanged"));
                // Leaving expert mode returns to page 1 and restores the menu caption that offers
                // to turn it on.
                app.Click("expertenmodusAktivierenToolStripMenuItem");
                Assert.Equal(1, Ui.Run(() => tabs.SelectedIndex));
                Assert.Equal(Txt(mainForm.textIndex.ExpertenmodusAkt), Ui.Run(() => Priv.Item(app.Form, "expertenmodusAktivierenToolStripMenuItem").Text));
            }
        }

        [Fact]
        public void ReadingParametersShowsTheDeviceValuesAndACheckMarkUntilTheTimer()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                DialogWatcher.Take();
                // 77 is typed so the read can be seen to replace it with the device's 100.
                app.SetText("StandardWEinsSP1Eingabefeld", "77");
                app.Click("StandardParameterLesenButton");
                Assert.Equal("100", Text(app, "StandardWEinsSP1Eingabefeld"));
                // The check mark shows on the expert page's button too; after 3.5 s the timer
                // restores its caption.
                Assert.Equal("✓", Text(app, "ExpertenParameterLesenButton"));
                Ui.Pump(3500);
                Assert.Equal(Txt(mainForm.textIndex.WandlerdatenLesen), Text(app, "ExpertenParameterLesenButton"));
                Assert.Empty(DialogWatcher.Take());
            }
        }

        [Fact]
        public void WritingParametersWarnsStoresThemInTheDeviceAndReadsThemBack()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                app.Click("expertenmodusAktivierenToolStripMenuItem");
                DialogWatcher.Take();
                app.SetText("StandardWEinsSP1Eingabefeld", "80");
                app.SetText("StandardWiederAnlaufTextbox", "30");
                app.Check("ExpertenWEinsWZweiTempKompEingabe_RadioButton");
                app.SetText("ExpertenWEinsWZweiTempKompensationEingabefeld", "-5");
                app.Check("ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG");
                // Two handlers for the two warnings the write raises, consumed in order; an
                // unexpected third dialog would make the count check fail.
                DialogWatcher.Expect("InfoFormVariableSize", f => DialogWatcher.Click(f, "OK"));
                DialogWatcher.Expect("InfoFormVariableSize", f => DialogWatcher.Click(f, "OK"));
                app.Click("ExpertenParameterSchreibenButton");
                var seen = DialogWatcher.Take();
                Assert.Equal(2, seen.Count(s => s.StartsWith("InfoFormVariableSize")));
                Assert.Equal(2, seen.Count);
                int[] p = DeviceParameters(app);
                // Device codes: SP1 80 at index 16 and restart 30 at index 8. Temperature -5 °C is
                // stored as -5 + 32 = 27 at index 49, the same offset as -30 → 2 and 50 → 82 in
                // the boundary test.
                Assert.Equal(new[] { 80, 30, 2, 27, 131 }, new[] { p[16], p[8], p[48], p[49], p[51] });
                // Parameters 54 to 63 must not all be zero after the write.
                Assert.NotEqual(new int[10], p.Skip(54).ToArray());
                Assert.Equal("✓", Text(app, "ExpertenParameterSchreibenButton"));
                // After the write the restart label for 30 reads about 1.5 s.
                Assert.Equal("≈ " + 1.5 + " s", Text(app, "StandardAutomWiederanlaufSekundenTextfeld"));
                Assert.False(app.Get<bool>("bParameterWurdenVeraendertOhneZuSchreiben_g"));
            }
        }

        [Fact]
        public void NtcLabelShowsTheDeviceTemperature()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                app.Click("expertenmodusAktivierenToolStripMenuItem");
                DialogWatcher.Take();
                // Clicking the label asks the device for its temperature (order 29 in the log) and
                // shows it beside the NTC caption.
                app.Click("ExpertenWEinsWZweiTempKompNTC_ErsatzLabel");
                Assert.Equal(Txt(mainForm.textIndex.NTCExtern) + "  21 °C", Text(app, "ExpertenWEinsWZweiTempKompNTC_ErsatzLabel"));
                Assert.Contains("order 29", device.Log);
            }
        }

        [Fact]
        public void LoggingOffTransducerTwoIsWrittenAsBitSevenOfParameterFour()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                // Logging off transducer 2 disables its group, and the write then stores 129 = 128
                // + 1 in parameter 4, bit 7 set.
                app.Click("wandler2AbmeldenToolStripMenuItem");
                Assert.False(app.Get<GroupBox>("StandardWZweiGroupBox").Enabled);
                app.Click("StandardParameterSchreibenButton");
                Assert.Equal(129, DeviceParameters(app)[4]);
                DialogWatcher.Take();
                app.Click("wandler2AbmeldenToolStripMenuItem");
                // Logging transducer 2 on again shows a message first; the next write clears bit
                // 7, leaving 1.
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(Txt(mainForm.textIndex.Wandler2AnmeldenMeldung).Split('\n')[0]));
                app.Click("StandardParameterSchreibenButton");
                Assert.Equal(1, DeviceParameters(app)[4]);
            }
        }

        [Fact]
        public void ParameterFileIsSavedAndOpenedAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "params-test.garsaza");
            // Removed first so that only this run's save can produce the file.
            File.Delete(file);
            using (var app = new App())
            {
                Offline(app);
                app.SetText("StandardWEinsSP1Eingabefeld", "90");
                ExpectFile(file);
                app.Click("benutzerdatenSpeichernUnterToolStripMenuItem");
                Ui.Pump(500);
                // The file holds the edited 90 while the standard-parameter array keeps 100, so
                // saving does not touch that array.
                Assert.Equal("90", File.ReadAllLines(file)[16]);
                Assert.Equal(100, app.Get<int[]>("s32StandardParameters_a")[16]);
                // a file with the master-only flag (129) opened before must not leave its box checked
                string[] lines = File.ReadAllLines(file);
                // Index 48 set to 129 sets the master-only flag in a copy of the saved file.
                lines[48] = "129";
                string master = Path.Combine(Path.GetTempPath(), "params-master.garsaza");
                File.WriteAllLines(master, lines);
                ExpectFile(master);
                app.Click("BenutzerdatenOeffnenToolStripMenuItem");
                Ui.Pump(500);
                Assert.True(app.Get<CheckBox>("ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox").Checked);
                // 70 is typed so opening the first file can be seen to restore 90 and clear the
                // master-only box.
                app.SetText("StandardWEinsSP1Eingabefeld", "70");
                ExpectFile(file);
                app.Click("BenutzerdatenOeffnenToolStripMenuItem");
                Ui.Pump(500);
                Assert.Equal("90", Text(app, "StandardWEinsSP1Eingabefeld"));
                Assert.False(app.Get<CheckBox>("ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox").Checked);
            }
        }

        [Theory]
        [InlineData("StandardWiederAnlaufTextbox", "251", 36)]
        [InlineData("StandardWEinsSP1Eingabefeld", "210", 39)]
        [InlineData("StandardWEinsSP1Eingabefeld", "160", 40)]
        [InlineData("StandardWZweiSP1Eingabefeld", "", 52)]
        [InlineData("ExpertenWEinsHystereseEingabefeld", "11", 41)]
        [InlineData("ExpertenWEinsVerstaerkungEingabefeld", "11", 42)]
        [InlineData("ExpertenWEinsEchoverbreiterungEingabefeld", "151", 45)]
        [InlineData("ExpertenWEinsMehrfachscanEingabefeld", "21", 47)]
        [InlineData("ExpertenWZweiMehrfachscanEingabefeld", "2", 60)]
        [InlineData("ExpertenWEinsWZweiTempKompensationEingabefeld", "51", 66)]
        public void SavingAnImplausibleValueShowsItsErrorAndWritesNoFile(string field, string text, int code)
        {
            string file = Path.Combine(Path.GetTempPath(), "params-bad.garsaza");
            File.Delete(file);
            using (var app = new App())
            {
                Offline(app);
                // Chooses temperature entry so the temperature compensation field takes input, as
                // the last case needs.
                app.Check("ExpertenWEinsWZweiTempKompEingabe_RadioButton");
                app.SetText(field, text);
                // Discards dialogs raised while typing, so only the save's message is checked.
                DialogWatcher.Take();
                ExpectFile(file);
                app.Click("benutzerdatenSpeichernUnterToolStripMenuItem");
                // Each value fails with error 73 as headline followed by its own code, e.g. 251 in
                // the restart field gives 36 and an empty SP1 of transducer 2 gives 52.
                Assert.Contains(DialogWatcher.Take(), s => s.StartsWith("GarririxMessageBox") && s.Contains(Err(73) + "\n\n" + Err(code)));
                // A failed check must abort before the dialog's file is written.
                Assert.False(File.Exists(file));
            }
        }

        [Theory]
        [InlineData("StandardWiederAnlaufTextbox", "0", 8, 254)]
        [InlineData("StandardWiederAnlaufTextbox", "250", 8, 250)]
        [InlineData("ExpertenWEinsHystereseEingabefeld", "0", 18, 129)]
        [InlineData("ExpertenWEinsMehrfachscanEingabefeld", "20", 24, 20)]
        [InlineData("ExpertenWEinsWZweiTempKompensationEingabefeld", "-30", 49, 2)]
        [InlineData("ExpertenWEinsWZweiTempKompensationEingabefeld", "50", 49, 82)]
        public void SavingABoundaryValueStoresItsDeviceCode(string field, string text, int index, int stored)
        {
            string file = Path.Combine(Path.GetTempPath(), "params-edge.garsaza");
            File.Delete(file);
            using (var app = new App())
            {
                Offline(app);
                app.Check("ExpertenWEinsWZweiTempKompEingabe_RadioButton");
                app.SetText(field, text);
                ExpectFile(file);
                app.Click("benutzerdatenSpeichernUnterToolStripMenuItem");
                Ui.Pump(300);
                // Each boundary is stored as its device code: restart 0 → 254 and 250 → 250 at
                // index 8, hysteresis 0 → 129 at index 18, multiscan 20 → 20 at index 24,
                // temperature -30 → 2 and 50 → 82 at index 49.
                Assert.Equal(stored.ToString(), File.ReadAllLines(file)[index]);
            }
        }

        [Fact]
        public void OpeningAnImplausibleFileShowsErrorAndKeepsTheFields()
        {
            string file = Path.Combine(Path.GetTempPath(), "params-open.garsaza");
            using (var app = new App())
            {
                Offline(app);
                var lines = app.Get<int[]>("s32StandardParameters_a").Select(v => v.ToString()).ToArray();
                lines[16] = "300";
                File.WriteAllLines(file, lines);
                DialogWatcher.Take();
                ExpectFile(file);
                app.Click("BenutzerdatenOeffnenToolStripMenuItem");
                // An implausible file gives error 74 with 39, the same code SP1 out of range gives
                // when saving.
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(Err(74) + "\n\n" + Err(39)));
                Assert.Equal("100", Text(app, "StandardWEinsSP1Eingabefeld"));
            }
        }

        [Fact]
        public void WritingAnImplausibleValueShowsErrorTenAndSendsNothing()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(2, "Ebene2Std");
                DialogWatcher.Take();
                app.SetText("StandardWEinsSP2Eingabefeld", "260");
                app.Click("StandardParameterSchreibenButton");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(Err(10) + "\n\n" + Err(40)));
                // The trailing space keeps orders such as 30 from matching order 3.
                Assert.DoesNotContain("order 3 ", device.Log);
                // Parameter 17 on the device keeps its 150, so nothing was sent.
                Assert.Equal(150, DeviceParameters(app)[17]);
            }
        }
    }
}

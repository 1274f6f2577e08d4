/*
 * Drives the level-3 service functions of the main form against the simulated device: the
 * Systemtest buttons and menus, the Debug_USB request panel and the parameter and bus menus. The
 * checks read the rich text output, which values are written in red, and the order log of the
 * device. Open logs in at level 3 and selects a tab. Send queues a DialogWatcher handler for the
 * dialog an order opens, then checks the order's and address's radio buttons and clicks
 * SendButton. Red reads a RichTextBox one character at a time to recover its red runs. The
 * tolerance theory needs no device: it calls organizeMeasurementValues directly with a parameter
 * array set through Priv.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>Level-3 service jobs: Systemtest, Debug_USB, the service menus and the bus menus.</summary>
    public class ServiceTests
    {
        /// <summary>
        /// The output box the Systemtest buttons write into.
        /// </summary>
        private const string Box = "richTextBoxPrintFresAndOther";

        /// <summary>Level 3 and the given tab page selected as a user does.</summary>
        private static void Open(App app, string tab)
        {
            app.LogInLevel3();
            // Discards the login dialogs so later Takes see only what the test itself caused.
            DialogWatcher.Take();
            Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>(tab));
            Ui.Pump(200);
        }

        private static string Text(App app, string box)
        {
            return Ui.Run(() => app.Get<RichTextBox>(box).Text);
        }

        /// <summary>The runs of the box written in red, joined by "|".</summary>
        private static string Red(RichTextBox box)
        {
            string red = "";
            // Each character is selected in turn; a red character other than a newline is kept,
            // anything else becomes "|", e.g. black "a", red "12", newline, red "4" give "|12|4".
            for (int i = 0; i < box.TextLength; i++)
            {
                box.Select(i, 1);
                red += box.SelectionColor.ToArgb() == Color.Red.ToArgb() && box.SelectedText != "\n" ? box.SelectedText : "|";
            }
            // Runs of "|" collapse to one and are trimmed at both ends, so "|12|4" becomes "12|4"
            // and a box without red gives "".
            return Regex.Replace(red, @"\|+", "|").Trim('|');
        }

        private static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        /// <summary>
        /// Debug_USB: answers the order's dialog, checks the order's RequestPanel radio and the
        /// address radio and clicks "Send Request!".
        /// </summary>
        private static void Send(App app, int order, int address, string busConfig = "VTS-2024-0001-00012\nVTS-2024-0001-S0212")
        {
            // Order 3 opens Parameter_Form2, accepted with button1 as it stands.
            if (order == 3)
            {
                DialogWatcher.Expect("Parameter_Form2", f => Priv.Get<Button>(f, "button1").PerformClick());
            }
            // Orders 20 and 22 ask for a password: Pw1 for order 20, Pw2 for order 22.
            if (order == 20 || order == 22)
            {
                DialogWatcher.Expect("Password", f =>
                {
                    DialogWatcher.Type(f, "textBox1", order == 20 ? App.Pw1 : App.Pw2);
                    Priv.Get<Button>(f, "button1").PerformClick();
                });
            }
            if (order == 25)
            {
                // The bus configuration text, one serial per line, is put into the form before it
                // is confirmed.
                DialogWatcher.Expect("BusConfig_Form", f =>
                {
                    Priv.Get<RichTextBox>(f, "richTextBox2").Text = busConfig;
                    Priv.Get<Button>(f, "button1").PerformClick();
                });
            }
            if (order == 29)
            {
                // The memory read asks for memory type index 3, address C000 and 9 values.
                DialogWatcher.Expect("getMemData", f =>
                {
                    Priv.Get<ComboBox>(f, "memTypeComboBox").SelectedIndex = 3;
                    Priv.Get<TextBox>(f, "addrTextBox").Text = "C000";
                    Priv.Get<NumericUpDown>(f, "anzahlNumericUpDown").Value = 9;
                    Priv.Get<Button>(f, "OK_Button").PerformClick();
                });
            }
            Ui.Run(() =>
            {
                // Radios are matched by their Tag string equal to the number; First throws if no
                // radio carries that tag.
                app.Get<Panel>("RequestPanel").Controls.OfType<RadioButton>().First(r => (string)r.Tag == order.ToString()).Checked = true;
                app.Get<Panel>("AddressPanel").Controls.OfType<RadioButton>().First(r => (string)r.Tag == address.ToString()).Checked = true;
            });
            // The handlers are queued before this click because the dialogs open during it.
            app.Click("SendButton");
        }

        [Fact]
        public void GainSweepWritesEveryGainReadsTheTestEchoAndRestores()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                app.Click("AutomVerstButton");
                string text = Text(app, Box);
                // Each line holds both gains, then per transducer the test echo in volts with
                // comma decimals and its raw value, e.g. 1,20 V with 122 at gain 1.
                Assert.Contains("W1   1\tW2   1\t\t1,20 V\t122\t\t1,20 V\t122", text);
                Assert.Contains("W1   10\tW2   10\t\t2,11 V\t215", text);
                Assert.Equal("", Ui.Run(() => Red(app.Get<RichTextBox>(Box))));
                // Eleven parameter writes are expected for the sweep, and gain index 19 must read
                // 5 afterwards.
                Assert.Equal(11, Count(device.Log, "order 3 SET_PARAMETERS"));
                Assert.Equal(5, app.Get<int[]>("s32ParametersOfCurrentDevice_ag")[19]);
            }
        }

        [Fact]
        public void IntensitySweepListsTheTransmitVoltageOfEveryLevelAndRestores()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                app.Click("AutomIntensButton");
                string text = Text(app, Box);
                // One line per intensity level, from max down to klein, with the transmit voltages
                // of W1 and W2.
                Assert.Contains("W1max\t\tW2max\t\t215\t215\nW1hoch\t\tW2hoch\t\t185\t185\nW1mittel\t\tW2mittel\t\t100\t100\nW1klein\t\tW2klein\t\t35\t35", text);
                Assert.Equal(5, Count(device.Log, "order 3 SET_PARAMETERS"));
                Assert.Equal(2, app.Get<int[]>("s32ParametersOfCurrentDevice_ag")[27]);
            }
        }

        /// <summary>
        /// The tolerance bands behind the sweeps and the transducer values: test echo per gain,
        /// transmit voltage per intensity, ring-down time per near field; out-of-band values red.
        /// </summary>
        [Theory]
        [InlineData(0, 5, 2, 20, 182, 100, 12, "")]
        [InlineData(0, 5, 2, 20, 129, 140, 5, "1,26 V\t129")]
        [InlineData(1, 10, 4, 20, 179, 250, 13, "1,75 V\t179|13")]
        [InlineData(1, 1, 3, 15, 175, 149, 13, "149")]
        [InlineData(0, 1, 1, 15, 176, 61, 4, "1,73 V\t176|61|4")]
        public void MeasuredValuesOutsideTheirToleranceBandAreRed(int uc, int gain, int intensity, int nearField, int echo, int voltage, int ringDown, string red)
        {
            using (var app = new App())
            {
                Ui.Run(() =>
                {
                    // Each controller owns 16 parameters: gain at 19, near field at 21 and
                    // intensity at 27, offset by 16 for uc 1, e.g. gain 10 for uc 1 lands in index
                    // 35.
                    int[] parameters = new int[64];
                    parameters[19 + 16 * uc] = gain;
                    parameters[27 + 16 * uc] = intensity;
                    parameters[21 + 16 * uc] = nearField;
                    Priv.Set(app.Form, "s32ParametersOfCurrentDevice_ag", parameters);
                    var box = new RichTextBox();
                    // The measured values are passed as echo, transmit voltage and ring-down time;
                    // the expected red text lists the out-of-band ones joined by "|", and "" means
                    // all are in band.
                    Priv.Call(app.Form, "organizeMeasurementValues", box, uc, new[] { echo, voltage, ringDown });
                    Assert.Equal(red, Red(box));
                });
            }
        }

        [Fact]
        public void TransducerValuesAreListedRawAndDecodedForBothControllers()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                // The log length before the click limits the count to the reads this click causes.
                int logged = device.Log.Length;
                app.Click("LeseWandlerWerteButton");
                string text = Text(app, Box);
                Assert.Contains("µC1:\n00: B6 64 08 05 05 14 78 64\n", text);
                Assert.Contains("µC2:\n00: B6 64 08 05 05 14 78 64\n", text);
                Assert.Contains("W2 Testecho:\t\t1,78 V\t182\nW2 Sendespannung:\t100\nW2 Nachschwingzeit:\t8\n", text);
                // Six memory reads serve the two controllers' listings.
                Assert.Equal(6, Count(device.Log.Substring(logged), "order 29 GET_MEM_DATA"));
            }
        }

        [Fact]
        public void TransducerValuesReportTheBreakupWhenTheDeviceIsGone()
        {
            using (var app = new App())
            {
                // The device is disposed right after the tab is opened, so the read finds it gone.
                using (var device = new Device())
                {
                    Open(app, "SystemTestTab");
                }
                app.Click("LeseWandlerWerteButton");
                Assert.Equal("µC1:\n\nError. BreakupFlag: 2", Text(app, Box));
            }
        }

        [Fact]
        public void AlarmsAndErrorCodesShowTheDeviceErrorInRed()
        {
            // Error byte 33 shows up as 0x21 in the error code read.
            using (var device = new Device("--error", "33,0"))
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                app.Click("SystemTestLeseAlarmButton");
                Assert.Equal("Status / Alarme:\n00: FF 01\nERR_FLAG_TESTECHO_AMP\n", Text(app, Box));
                Assert.Equal("ERR_FLAG_TESTECHO_AMP", Ui.Run(() => Red(app.Get<RichTextBox>(Box))));
                app.Click("ReadErrorCodesButton");
                string text = Text(app, Box);
                Assert.StartsWith("Fehlerstatus lesen...\n0x21 0x00 \nFehler Kanal 1:  Das Gerät meldet einen fatalen Fehler.", text);
                Assert.Contains("Fehler Kanal 2:  Es liegt kein Fehler vor.", text);
                // The log after the last order 7 must include a memory read.
                Assert.Contains("order 29 GET_MEM_DATA", device.Log.Substring(device.Log.LastIndexOf("order 7 ")));
            }
        }

        /// <summary>
        /// Debug_USB: every RequestPanel order, grouped as plain reads, teach/check orders, bus
        /// orders (forced to Ignore-Address; address 2 leaves a gap in the bus), orders with a dialog,
        /// and reads from an absent slave.
        /// </summary>
        [Theory]
        [InlineData("1 2 6 7 17 19 21 23 27", 223, "GarsaZa_uC1_FW_1.5|1 2 3 1 1 1 255 1 254|253 0|Error uC1: 0 (0x00)|VTS-2024-0001-000123\n|\n\n255\n\n0 0 \n", "NULL")]
        [InlineData("9 10 13 14 15 16 8", 223, "ACK \n\n\nACK \n\n\nError in ACK for DATA \n\n\nACK\n\n\nACK\n\n\nError in ACK for DATA \n\n\nACK\n", "returned Error")]
        [InlineData("11 12 24", 2, "0\tVTS-2024-0001-00012\n2\tVTS-2024-0001-S0212\n", "ÿ")]
        [InlineData("11 12 24 28", 1, "Achtung: Momentan durch GUI nur mit Ignore-Address möglich!\nVTS-2024-0001-000123|VTS-2024-0001-S01123\n\n\nAchtung: Momentan durch GUI nur mit Ignore-Address möglich!\n0\tVTS-2024-0001-00012\n1\tVTS-2024-0001-S0112\n\n\nACK", "ÿ")]
        [InlineData("3 20 22 29 11 25 24", 223, "Data ACK\n\n\nData ACK\n\n\nData ACK\n\n\nµC1 Code \nAdresse: 0xc000\n1 2 3 1 1 1 255 1 254 |Data ACK\n\n\n0\tVTS-2024-0001-00012\n1\tVTS-2024-0001-S0212\n\n", "ÿ")]
        [InlineData("1 2 17", 5, "Error getFWVersionOfUSis2() returned NULL!|Error getParameters2() returned NULL!|Error getSerialNumber2() returned NULL!", "VTS")]
        public void DebugTabSendsEveryOrderToTheChosenAddress(string orders, int address, string expected, string unexpected)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "Debug_USB");
                foreach (string order in orders.Split(' '))
                {
                    Send(app, int.Parse(order), address);
                    // The trailing space keeps e.g. "order 1" from matching "order 17".
                    Assert.Contains("order " + order + " ", device.Log);
                }
                string text = Text(app, "receivedDataRichTextBox");
                foreach (string part in expected.Split('|'))
                {
                    Assert.Contains(part, text);
                }
                // Each row names a text that must not appear, e.g. "NULL" when every read at
                // address 223 succeeds.
                Assert.DoesNotContain(unexpected, text);
                Assert.DoesNotContain("nicht implementiert", text);
            }
        }

        [Fact]
        public void BusConfigWithAShortLineIsNotTakenAndSaysSo()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "Debug_USB");
                Send(app, 24, 223);
                // A copy of the array order 24 filled in keeps the later comparison about content
                // rather than the same reference.
                byte[] read = (byte[])app.Get<byte[]>("u8BusConfig").Clone();
                // The second line is cut short, so the configuration must be refused before order
                // 25 goes out.
                Send(app, 25, 223, "VTS-2024-0001-00012\nVTS-2024");
                Assert.Equal(read, app.Get<byte[]>("u8BusConfig"));
                Assert.Contains("Fehler in BusConfigFromRichTextBoxes()", Text(app, "receivedDataRichTextBox"));
                Assert.DoesNotContain("order 25 ", device.Log);
            }
        }

        [Fact]
        public void DeviceHistoryShowsEachOfTheTwelveEntries()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                // The menu item suffixes are not consecutive; entry n maps to history address
                // 0xC000 + 64 * n, e.g. n = 2 gives 0xc080.
                string[] items = { "4", "5", "6", "7", "8", "14", "15", "16", "17", "18", "19", "20" };
                for (int n = 0; n < 12; n++)
                {
                    app.Click("toolStripMenuItem" + items[n]);
                    string text = Text(app, "ProtokollRichTextBox");
                    Assert.Contains("History-Adresse im Flash \t0x" + (0xC000 + 64 * n).ToString("x"), text);
                    // Only the first history entry holds a protection field of 100 cm on both
                    // transducers.
                    Assert.Contains(n == 0 ? "Schutzfeld\t100 cm \t100 cm" : "Schutzfeld\t255 cm", text);
                }
                Assert.Equal("ProtokollTab", Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
                Assert.True(Ui.Run(() => app.Get<Button>("ProtokollDruckenButton").Enabled));
            }
        }

        [Theory]
        [InlineData("100", "intern data: 64 65 66")]
        [InlineData("x", null)]
        public void WriteInternSendsTheEditedValuesOnlyWhenAllAreNumbers(string first, string sent)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                DialogWatcher.Expect("Parameter_Form2", f =>
                {
                    // 64 lines: the first value under test, then 101 to 163.
                    Priv.Get<RichTextBox>(f, "richTextBox2").Text = first + "\n" + string.Join("\n", Enumerable.Range(101, 63));
                    Priv.Get<Button>(f, "button1").PerformClick();
                });
                app.Click("wRITEINTERNToolStripMenuItem");
                var seen = DialogWatcher.Take();
                // A non-numeric first value must keep order 114 from being sent.
                if (sent == null)
                {
                    Assert.DoesNotContain("order 114", device.Log);
                }
                else
                {
                    // The values 100, 101 and 102 are sent as the hex bytes 64, 65 and 66.
                    Assert.Contains(sent, device.Log);
                    Assert.Contains(seen, s => s == "GarririxMessageBox: WRITE_INTERN | WRITE_INTERN: Data ACK");
                }
            }
        }

        /// <summary>
        /// GET_SAMPLES_SAME_CYC: a stream is recorded (orders 30/31), loaded, stepped through and
        /// shown as numbers and differences; selection 52 shows only the first 4 pairs.
        /// </summary>
        [Theory]
        [InlineData(54, 250)]
        [InlineData(52, 4)]
        public void SamplesOfTheSameCycleAreRecordedAndAnalysed(int selection, int points)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                // Three dialogs are expected; only the sample window is kept, in win, for the
                // later steps.
                Form win = null;
                DialogWatcher.Expect("GET_SAMPLES_SAME_TIME", f => win = f);
                DialogWatcher.Expect("NumericForm", f => { });
                DialogWatcher.Expect("getDifferencesForm", f => { });
                app.Click("GET_SAMPLES_SAME_CYCLE_BUTTON");
                Ui.Pump(400);
                Ui.Run(() =>
                {
                    Priv.Get<NumericUpDown>(win, "auswahlNumericUpDown").Value = selection;
                    Button start = Priv.Get<Button>(win, "startStopButton");
                    // A second click on startStopButton after 1.5 s stops the recording; the
                    // stepping, numeric and difference buttons are clicked only after the first
                    // click has returned.
                    var stop = new Timer { Interval = 1500 };
                    stop.Tick += (s, e) => { stop.Stop(); start.PerformClick(); };
                    stop.Start();
                    start.PerformClick();
                    Priv.Get<Button>(win, "rightButton").PerformClick();
                    Priv.Get<Button>(win, "numericButton").PerformClick();
                    Priv.Get<Button>(win, "differencesButton").PerformClick();
                });
                Ui.Pump(600);
                Assert.Contains("order 31 SAMPLE_STREAM_STOP", device.Log);
                Ui.Run(() =>
                {
                    Assert.Equal("Aufzeichnung beendet.", Priv.Get<Label>(win, "statusLabel").Text);
                    Assert.Equal("1", Priv.Get<TextBox>(win, "actualDataSetTextBox").Text);
                    Assert.Equal(points, Priv.Get<Chart>(win, "chart1").Series[1].Points.Count);
                    var numbers = Priv.Get<Form>(win, "myNumericForm");
                    Assert.StartsWith("0xB6\n0xA6", Priv.Get<RichTextBox>(numbers, "uC1RTB").Text);
                    // The set count is the label text after its first four characters; the
                    // difference chart holds one point per recorded set.
                    int sets = int.Parse(Priv.Get<Label>(win, "dataSetCountLabel").Text.Substring(4));
                    Assert.Equal(sets, Priv.Get<Chart>(Priv.Get<Form>(win, "myGetDifferencesForm"), "chart1").Series[0].Points.Count);
                    win.Close();
                });
            }
        }

        [Fact]
        public void MessagesPreviewShowsEveryDialogInEnglishAndReturnsToGerman()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Open(app, "SystemTestTab");
                app.Click("messagesToolStripMenuItem");
                var seen = DialogWatcher.Take();
                // 178 dialogs in all, 166 of them message boxes.
                Assert.Equal(178, seen.Count);
                Assert.Equal(166, seen.Count(s => s.StartsWith("GarririxMessageBox: ")));
                Assert.Contains(seen, s => s.StartsWith("GarririxWait60SecondsForm: "));
                Assert.Contains(seen, s => s.StartsWith("changeLanguageForm: "));
                Assert.Contains(seen, s => s.Contains("The serial number could not be read from the connected device!"));
                // Afterwards the language index is back to 0 and the login button shows row 0's
                // text again.
                Assert.Equal(0, app.Get<int>("s32language_g"));
                Assert.Equal(mainForm.textArray[0, (int)mainForm.textIndex.Anmelden], app.Get<Button>("AnmeldenButton").Text);
            }
        }

        /// <summary>
        /// Extras › Parameter auf Standard zurücksetzen on a master with two slaves (registered
        /// through Debug INIT_SLAVE): one chosen participant (written twice), then the whole bus.
        /// </summary>
        [Theory]
        [InlineData("OK", 3)]
        [InlineData("Abbrechen", 1)]
        public void StandardParametersGoToOneSlaveOrTheWholeBusOfAMaster(string answer, int writesToSlave1)
        {
            // The simulated device answers at address 0, the master the slaves are registered on.
            using (var device = new Device("--address", "0"))
            using (var app = new App())
            {
                Open(app, "Debug_USB");
                // INIT_SLAVE to addresses 1 and 2 registers the two slaves offered in the reset
                // dialog.
                Send(app, 12, 1);
                Send(app, 12, 2);
                DialogWatcher.Expect("GarririxIntDropDownAndDecision", f =>
                {
                    Assert.Equal(new object[] { "0       VTS-2024-0001-00012", "1       VTS-2024-0001-S0112", "2       VTS-2024-0001-S0212" }, Priv.Get<ComboBox>(f, "comboBox1").Items.Cast<object>().ToArray());
                    // Index 1 chooses slave 1, then the given button closes the dialog.
                    Priv.Get<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                    DialogWatcher.Click(f, answer);
                });
                app.Click("einzelnerTeilnehmerToolStripMenuItem");
                app.Click("gesamterBusToolStripMenuItem1");
                Assert.Contains(DialogWatcher.Take(), s => s.StartsWith("GarririxIntDropDownAndDecision: Einzelnen Slave zurücksetzen"));
                string log = device.Log;
                // With OK slave 1 gets two writes from the single reset plus one from the whole
                // bus, 3; with Abbrechen only the bus write, 1.
                Assert.Equal(writesToSlave1, Count(log, "order 3 SET_PARAMETERS addr 1 "));
                Assert.Equal(1, Count(log, "order 3 SET_PARAMETERS addr 0 "));
                Assert.Equal(1, Count(log, "order 3 SET_PARAMETERS addr 2 "));
                // The last logged order is a parameter read from address 223.
                Assert.EndsWith("order 2 GET_PARAMETERS addr 223 framing new", log.Trim());
            }
        }
    }
}

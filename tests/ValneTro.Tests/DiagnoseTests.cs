/*
 * Drives the Diagnose and Freigabe tabs of the running main form against a simulated device,
 * checking the GUI state and the order log the device writes. Each test opens a Device and an App
 * in using blocks, logs in at the level it needs and selects a tab through Open. It then clicks or
 * checks controls and compares labels, chart series and the dialog captions that
 * DialogWatcher.Take returns. Control access goes through Ui.Run. Blocking runs such as continuous
 * echo or the release go through RunWhile, whose timer ticks during the program's own message
 * pumping so the loop can be stopped from inside. Count and LastPacket search Device.Log to prove
 * which orders and echo packet types went out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ValneTro.Tests
{
    /// <summary>The tabs Diagnose and Freigabe.</summary>
    public class DiagnoseTests
    {
        /// <summary>
        /// The page is fetched by its field name through Priv and made the selected tab, then 300
        /// ms of pumping let the tab's selection handlers finish before the test touches its
        /// controls.
        /// </summary>
        private static void Open(App app, string tab)
        {
            Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab = Priv.Get<TabPage>(app.Form, tab));
            Ui.Pump(300);
        }

        /// <summary>
        /// Runs a blocking action on the GUI thread while a timer there calls tick every ms until
        /// it returns true (the program's loops pump the timer through DoEvents).
        /// </summary>
        private static void RunWhile(Action action, int ms, Func<bool> tick)
        {
            Ui.Run(() =>
            {
                // The timer is created inside the GUI-thread delegate, so its Tick fires on that
                // thread; the using disposes it once action returns, even if tick never returned
                // true.
                using (var timer = new Timer { Interval = ms })
                {
                    // Returning true stops the timer; returning false keeps it firing every ms
                    // milliseconds, so the release test can poll the label every 100 ms until the
                    // run ends.
                    timer.Tick += (s, e) => { if (tick()) timer.Stop(); };
                    timer.Start();
                    // The timer only ticks while action pumps messages; an action that blocks
                    // without pumping never lets tick run.
                    action();
                }
            });
        }

        private static int Count(string log, string text)
        {
            // The text is escaped so characters such as dots match literally; the result is the
            // number of non-overlapping occurrences in the whole log.
            return Regex.Matches(log, Regex.Escape(text)).Count;
        }

        private static string LastPacket(Device device)
        {
            // Takes the hex byte after the last "echo packet" entry, e.g. "0x02" after a digital
            // single echo; Last throws if the log holds no packet at all.
            return Regex.Matches(device.Log, @"echo packet (0x..)").Cast<Match>().Last().Groups[1].Value;
        }

        private static Series Series(App app, string chart, int index)
        {
            return Ui.Run(() => app.Get<Chart>(chart).Series[index]);
        }

        private static string Error(int n)
        {
            // Row 0 of the message table is the row the dialog captions are compared against in
            // these tests.
            return mainForm.sErrorMessages[0, n];
        }

        private static string Text(mainForm.textIndex index)
        {
            return mainForm.textArray[0, (int)index];
        }

        [Fact]
        public void SingleEchoDrawsEachTransducersEchoAtItsDistance()
        {
            // W1's echo is placed at 120 and W2's at 80, so a curve drawn into the wrong chart
            // shows up at the wrong index.
            using (var device = new Device("--distance", "120", "--distance2", "80"))
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                Open(app, "DiagnoseTabPage");
                app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                // Only the password dialogs of the login may appear; any other caption means the
                // single echo raised a message.
                Assert.DoesNotContain(DialogWatcher.Take(), s => !s.Contains("Passw"));
                // One click requests the digital packet 0x02 once per transducer, hence exactly
                // two entries.
                Assert.Equal(2, Count(device.Log, "echo packet 0x02"));
                Ui.Run(() =>
                {
                    Assert.Equal("120", app.Get<Label>("DiagnoseWEinsDistanzanzeigeFeld").Text);
                    Assert.Equal("80", app.Get<Label>("DiagnoseWZweiDistanzanzeigeFeld").Text);
                    // Series 1 of each chart is the curve of that transducer's packet, with one
                    // point per sample index.
                    DataPointCollection w1 = app.Get<Chart>("chart1").Series[1].Points, w2 = app.Get<Chart>("chart2").Series[1].Points;
                    Assert.Equal(250, w1.Count);
                    // W1's curve is 255 at its own distance 120 and 0 at W2's distance 80; the
                    // next line asserts the reverse for W2.
                    Assert.Equal(new double[] { 255, 0 }, new[] { w1[120].YValues[0], w1[80].YValues[0] });
                    Assert.Equal(new double[] { 0, 255 }, new[] { w2[120].YValues[0], w2[80].YValues[0] });
                });
                // a device whose W1 gain is 0 has no tolerance band
                Ui.Run(() => app.Get<int[]>("s32ParametersOfCurrentDevice_ag")[19] = 0);
                // The second click runs with the changed parameter and must again open no dialog
                // at all.
                app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                Assert.Empty(DialogWatcher.Take());
                Assert.Equal(0, Ui.Run(() => Series(app, "chart1", 9).Points[0].YValues[0]));
            }
        }

        [Fact]
        public void ContinuousEchoRunsUntilUncheckedAlsoAveragedWithItsTraceFile()
        {
            // The folder of the fixed trace path, counted before the test, lets the last assert
            // expect exactly one new trace file from the two runs.
            string traceDir = Path.GetFullPath(Path.GetDirectoryName(@"C:\ValneTro_DebugOutput\trace.csv"));
            int traces = Directory.Exists(traceDir) ? Directory.GetFiles(traceDir).Length : 0;
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogInLevel3();
                Open(app, "DiagnoseTabPage");
                CheckBox echo = app.Get<CheckBox>("PermanentEchoCheckBox");
                // The first pass runs plain continuous echo, the second with Average16Checkbox
                // checked; the box is never unchecked, so the final chart check sees averaged
                // data.
                foreach (string variant in new[] { null, "Average16Checkbox" })
                {
                    if (variant != null)
                    {
                        app.Check(variant);
                    }
                    // The log grows across both passes, so each pass counts order 26 before and
                    // after its own run.
                    int before = Count(device.Log, "order 26");
                    bool menuOff = false;
                    // Checking the box starts the blocking loop; after 1.5 s the single tick
                    // records whether the menu was disabled mid-run and unchecks the box, which
                    // ends the loop.
                    RunWhile(() => echo.Checked = true, 1500, () =>
                    {
                        menuOff = !app.Get<MenuStrip>("menuStrip1").Enabled;
                        echo.Checked = false;
                        return true;
                    });
                    Ui.Pump(300);
                    int after = Count(device.Log, "order 26");
                    // The count taken after 300 ms must still hold after another 500 ms: the loop
                    // has stopped rather than slowed, and at least six requests went out in the
                    // 1.5 s.
                    Ui.Pump(500);
                    Assert.True(after - before > 5, variant);
                    Assert.Equal(after, Count(device.Log, "order 26"));
                    Assert.True(menuOff);
                    Assert.True(app.Get<MenuStrip>("menuStrip1").Enabled);
                }
                Assert.DoesNotContain(DialogWatcher.Take(), s => !s.Contains("Passw"));
                // the running average of the digital curve (255 at the ring-down) stays below 255
                Assert.InRange(Series(app, "chart1", 0).Points[0].YValues[0], 1, 254);
            }
            // Checked after the App is disposed, so the trace file is counted once the program has
            // closed.
            Assert.Equal(traces + 1, Directory.GetFiles(traceDir).Length);
        }

        [Fact]
        public void BarDisplayShowsEachTransducersOwnSamples()
        {
            // W1's echo at 70 and W2's at 150 make the two transducers' samples at index 70
            // differ.
            using (var device = new Device("--distance", "70", "--distance2", "150"))
            using (var app = new App())
            {
                app.LogInLevel3();
                Open(app, "DiagnoseTabPage");
                app.Check("BalkenCheckbox");
                CheckBox echo = app.Get<CheckBox>("PermanentEchoCheckBox");
                // The first tick after 1.5 s unchecks the box at once, leaving one run's data in
                // the charts.
                RunWhile(() => echo.Checked = true, 1500, () => { echo.Checked = false; return true; });
                Ui.Run(() =>
                {
                    // the W2 bars are W2's samples 50, 60, 70 and 80, not W1's (its echo at 70)
                    DataPointCollection w2 = app.Get<Chart>("chart2").Series[1].Points;
                    // The Balken series must equal W2's own digital points at indices 50, 60, 70
                    // and 80, in that order.
                    Assert.Equal(new[] { 50, 60, 70, 80 }.Select(i => w2[i].YValues[0]),
                        app.Get<Chart>("chart2").Series.FindByName("Balken").Points.Select(p => p.YValues[0]));
                    Assert.Equal(255, app.Get<Chart>("chart1").Series[1].Points[70].YValues[0]);
                });
            }
        }

        [Fact]
        public void TeachInRecordsTheReferenceAndShowsIt()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                // Teach-in is reached from a level-2 login.
                app.LogIn(2, "Ebene2Std");
                Open(app, "DiagnoseTabPage");
                app.Check("DiagnoseWEinsWZweiAuswahlOsziTeachreferenz");
                app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                // With the reference chosen before any teach-in, the single echo shows a reference
                // curve that is zero everywhere.
                Assert.Equal(0, Series(app, "chart1", 1).Points.Max(p => p.YValues[0]));
                // Clears the queue so the next Take holds only the dialogs of the teach-in.
                DialogWatcher.Take();
                app.Click("DiagnoseWEinsWZweiTeachInIn");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains("Der Teach In wurde erfolgreich abgeschlossen!"));
                // Four consecutive log lines: order 9, order 10, order 26, then the request for
                // packet 0x03, the reference.
                Assert.Matches(@"order 9 .*\n.*order 10 .*\n.*order 26 .*\n.*echo packet 0x03", device.Log);
                Assert.Equal("Teachreferenz", Series(app, "chart1", 1).Name);
                // After the teach-in the reference curve peaks above 100.
                Assert.True(Series(app, "chart1", 1).Points.Max(p => p.YValues[0]) > 100);
                Assert.False(app.Get<Label>("lblTeachInActive").Visible);
            }
        }

        [Fact]
        public void OscillogramChoiceSetsThePacketByteAndCurveBoxesToggleTheirSeries()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogInLevel3();
                Open(app, "DiagnoseTabPage");
                // Pairs of radio suffix and the packet byte that radio must request; the loop
                // steps by 2 over them.
                var modes = new[] { "Analog", "0x01", "Teachreferenz", "0x03", "SampleDifferenz", "0x04", "Digital", "0x02" };
                for (int i = 0; i < modes.Length; i += 2)
                {
                    app.Check("DiagnoseWEinsWZweiAuswahlOszi" + modes[i]);
                    app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                    Assert.Equal(modes[i + 1], LastPacket(device));
                    // analog has no oscillogram: its series and boxes are hidden
                    Assert.Equal(i != 0, Series(app, "chart1", 1).Enabled);
                    Assert.Equal(i != 0, app.Get<CheckBox>("DiagnoseWZweiEchoOszCheckBox").Visible);
                }
                Ui.Run(() =>
                {
                    // With these packet and transducer choices the next single echo must request
                    // 0xF2 instead of the radio's packet.
                    app.Get<ComboBox>("PaketAuswahlComboBox_W1").SelectedIndex = 1;
                    app.Get<ComboBox>("WandlerAuswahlComboBox_W1").SelectedIndex = 1;
                    app.Get<ComboBox>("PaketAuswahlComboBox_W2").SelectedIndex = 0;
                    app.Get<ComboBox>("WandlerAuswahlComboBox_W2").SelectedIndex = 0;
                });
                app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                Assert.Equal("0xF2", LastPacket(device));
                var boxes = new[] { "DiagnoseWEinsEchoCheckbox", "DiagnoseWEinsEchoOszCheckBox", "DiagnoseWEinsTVGCheckBox",
                    "DiagnoseWZweiEchoCheckbox", "DiagnoseWZweiEchoOszCheckBox", "DiagnoseWZweiTVGCheckBox" };
                // i runs 0 to 11 and i / 2 picks the box, so each box is toggled twice; i < 6
                // selects chart1 for the W1 boxes, and i / 2 % 3 maps Echo, EchoOsz and TVG to
                // series 0, 1 and 2, e.g. i = 7 gives box 3, the W2 echo box, on chart2 series 0.
                for (int i = 0; i < boxes.Length * 2; i++)
                {
                    // each box toggled twice (the TVG boxes start unchecked)
                    CheckBox box = app.Get<CheckBox>(boxes[i / 2]);
                    // Setting the opposite of the current state flips the box, so two passes leave
                    // it where it started.
                    app.Check(boxes[i / 2], !Ui.Run(() => box.Checked));
                    Assert.Equal(Ui.Run(() => box.Checked), Series(app, i < 6 ? "chart1" : "chart2", i / 2 % 3).Enabled);
                }
                // Unchecking the first data packet empties chart1's series 0 and 1, while chart2's
                // curve keeps its 250 points.
                app.Check("Datenpaket1Checkbox", false);
                Assert.Equal(new[] { 0, 0, 250 }, new[] { Series(app, "chart1", 0).Points.Count, Series(app, "chart1", 1).Points.Count, Series(app, "chart2", 1).Points.Count });
            }
        }

        [Fact]
        public void DoubleClickOnAChartChangesTheLookOfTheChosenCurve()
        {
            using (var app = new App())
            {
                // Holds whatever clicking OK with a non-numeric width throws, so it can be
                // asserted after the dialog has closed.
                Exception badWidth = null;
                // The handler is queued before the double-click and runs once the dialog named
                // changeChartArea opens.
                DialogWatcher.Expect("changeChartArea", f =>
                {
                    // only the legend's curves are offered: Echo, Echo digital, TVG
                    Assert.Equal(3, Priv.Get<ComboBox>(f, "NameComboBox").Items.Count);
                    // Index 2, the third offered curve, is TVG, which is why series 2 of chart2 is
                    // checked afterwards.
                    Priv.Get<ComboBox>(f, "NameComboBox").SelectedIndex = 2;
                    // The color items are ARGB hex strings: "ff1a3b69" must become the opaque
                    // color with red 0x1a, green 0x3b and blue 0x69.
                    Priv.Get<ComboBox>(f, "ColorComboBox").SelectedItem = "ff1a3b69";
                    Priv.Get<ComboBox>(f, "DiagramTypeCombobox").SelectedItem = SeriesChartType.StepLine;
                    Priv.Get<ComboBox>(f, "StyleCombobox").SelectedItem = ChartDashStyle.Dot;
                    // a width that is no number is refused before anything changes
                    DialogWatcher.Type(f, "SizeTextBox", "x");
                    badWidth = Record.Exception(() => DialogWatcher.Click(f, "OK"));
                    DialogWatcher.Type(f, "SizeTextBox", "4");
                    DialogWatcher.Click(f, "OK");
                });
                // OnDoubleClick is invoked through Priv on chart2 rather than by a real mouse
                // double-click.
                Ui.Run(() => Priv.Call(app.Get<Chart>("chart2"), "OnDoubleClick", EventArgs.Empty));
                Assert.Contains(DialogWatcher.Take(), s => s.StartsWith("changeChartArea: Diagramm anpassen"));
                Assert.Null(badWidth);
                Series tvg = Series(app, "chart2", 2);
                Assert.Equal(System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69), tvg.Color);
                Assert.Equal(SeriesChartType.StepLine, tvg.ChartType);
                Assert.Equal(ChartDashStyle.Dot, tvg.BorderDashStyle);
                Assert.Equal(4, tvg.BorderWidth);
                // Chart1's TVG series stays a Line, so the change applies only to the chart that
                // was double-clicked.
                Assert.Equal(SeriesChartType.Line, Series(app, "chart1", 2).ChartType);
            }
        }

        /// <summary>Logs in at level 2, opens Freigabe and clicks Start; tick runs every 100 ms meanwhile.</summary>
        private static void Release(Device device, App app, Func<bool> tick)
        {
            app.LogIn(2, "Ebene2Std");
            Open(app, "SchutzfeldTab");
            // Clears the login dialogs so the caller's Take sees only what the release raised.
            DialogWatcher.Take();
            // The Start click blocks for the whole release; tick is polled every 100 ms during it.
            RunWhile(() => app.Click("SchutzfeldStartGlobal_Button"), 100, tick);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ProtectionFieldReleaseFollowsTheTestBodyOrIsCancelled(bool cancel)
        {
            using (var device = new Device())
            using (var app = new App())
            {
                // seen gathers each distinct label text, suffixed " circle" while the progress bar
                // shows its circle with a non-empty interval.
                var seen = new HashSet<string>();
                ColoredProgressBar bar = app.Get<ColoredProgressBar>("SchutzfeldWandler1ProgressBar");
                string objekt = Text(mainForm.textIndex.ObjektErkannt), w1 = Text(mainForm.textIndex.SchutzfeldueberpruefungWEinsKomplett);
                Release(device, app, () =>
                {
                    string label = app.Get<Label>("FreigabeMeldungLabel").Text;
                    seen.Add(label + (bar.CircleEnabled && bar.IntervalEnd > bar.IntervalStart ? " circle" : ""));
                    // In the cancel case Abbrechen is clicked as soon as the object-detected text
                    // shows, and returning true stops the polling.
                    if (cancel && label == objekt)
                    {
                        app.Click("FreigabeAbbrechen_Button");
                        return true;
                    }
                    return false;
                });
                // The object-detected stage must have shown the circle in both cases; the
                // W1-complete text appears only when the run was not cancelled.
                Assert.Contains(objekt + " circle", seen);
                Assert.Equal(!cancel, seen.Contains(w1));
                Assert.Equal(Text(cancel ? mainForm.textIndex.AbbruchDurchBenutzer : mainForm.textIndex.SchutzfeldueberpruefungErfolgreichCaption),
                    app.Get<Label>("FreigabeMeldungLabel").Text);
                Assert.Equal(!cancel, app.Get<Button>("FreigabeQuittierenButton").Enabled);
                Assert.Equal(!cancel, app.Get<CheckBox>("FreigabeSchutzfeldueberpruefungCheckBox").Checked);
                Assert.True(app.Get<CheckBox>("FreigabeTeachInCheckBox").Checked && app.Get<CheckBox>("FreigabeF0CheckBox").Checked);
                // The trailing space keeps "order 15" from matching longer order numbers; success
                // sends order 15 once, a cancel sends order 16 once.
                Assert.Equal(cancel ? 0 : 1, Count(device.Log, "order 15 "));
                Assert.Equal(cancel ? 1 : 0, Count(device.Log, "order 16 "));
                // after success only "Quittieren" goes on; "Starte Freigabe" comes back on a cancel
                Assert.Equal(cancel, app.Get<Button>("SchutzfeldStartGlobal_Button").Enabled);
                Assert.True(app.Get<MenuStrip>("menuStrip1").Enabled);
                Assert.Empty(DialogWatcher.Take());
            }
        }

        [Fact]
        public void AcknowledgingTheReleaseMakesTheProtocolWithTheGivenNames()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                // Returning true on the first tick only stops the polling; the release still runs
                // to its end.
                Release(device, app, () => true);
                // Three dialogs are queued in order, one answer each, and the protocol must
                // contain the answers given.
                foreach (string answer in new[] { "Max Mustermann", "Tor 3", "Rundstahl 50 mm" })
                {
                    DialogWatcher.Expect("GarririxTextBox", f => { DialogWatcher.Type(f, "InputTextBox", answer); DialogWatcher.Click(f, "OK"); });
                }
                app.Click("FreigabeQuittierenButton");
                Assert.Equal(3, DialogWatcher.Take().Count(s => s.StartsWith("GarririxTextBox")));
                Assert.Equal("ProtokollTab", Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
                string text = Ui.Run(() => app.Get<RichTextBox>("ProtokollRichTextBox").Text);
                Assert.Contains("Max Mustermann", text);
                Assert.Contains("Rundstahl 50 mm", text);
                Assert.True(app.Get<Button>("ProtokollSpeichernUnterButton").Enabled);
                // After acknowledging, the last log line must be order 16 EXIT_CHECK_SA.
                Assert.Matches(@"order 16 EXIT_CHECK_SA addr \d+ framing new$", device.Log.Trim());
            }
        }

        [Fact]
        public void AcknowledgeWithoutANameGoesBackToTheReleaseAndKeepsTheCheck()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                Release(device, app, () => true);
                // the release asks blocking: only OK, here with an empty name
                DialogWatcher.Expect("GarririxTextBox", f => DialogWatcher.Click(f, "OK"));
                app.Click("FreigabeQuittierenButton");
                // An empty name yields error 75 and the acknowledgement does not go on.
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(Error(75)));
                Assert.Equal("SchutzfeldTab", Ui.Run(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
                // No order 16 is sent when the acknowledgement stops at the empty name.
                Assert.Equal(0, Count(device.Log, "order 16 "));
            }
        }

        [Fact]
        public void SingleEchoWithTheDeviceGoneShowsError6()
        {
            using (var device = new Device())
            using (var app = new App())
            {
                app.LogIn(1, "Ebene1Std");
                Open(app, "DiagnoseTabPage");
                DialogWatcher.Take();
                // The device is disposed after login and tab selection, so the click finds no
                // device.
                device.Dispose();
                // the second click still runs: the first one gave the echo flag back
                app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(Error(6)));
                app.Click("DiagnoseWEinsWZweiEinzelechoButton");
                Assert.Contains(DialogWatcher.Take(), s => s.Contains(Error(6)));
            }
        }
    }
}

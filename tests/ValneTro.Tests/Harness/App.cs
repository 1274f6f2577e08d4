using System;
using System.Windows.Forms;

namespace ValneTro.Tests
{
    /// <summary>
    /// The program's main window, created and shown on the GUI thread as Main does, with German as
    /// the chosen language; closed again at the end of a test.
    /// </summary>
    internal sealed class App : IDisposable
    {
        internal readonly mainForm Form;

        /// <summary>Passwords the tests give the levels when the forced change replaces the standard ones.</summary>
        internal const string Pw1 = "Alpha123";
        internal const string Pw2 = "Bravo456";

        internal App(int language = 0)
        {
            DialogWatcher.Reset();
            Form = Ui.Run(() =>
            {
                // As after a mouse move: the X server's idle time, which the automatic log-off
                // reads, starts again at 0 (tests send no real input).
                Cursor.Position = new System.Drawing.Point(5, 5);
                Cursor.Position = new System.Drawing.Point(6, 6);
                Properties.Settings.Default.language = language;
                var form = new mainForm();
                form.Show();
                return form;
            });
            Ui.Pump(300);
        }

        internal T Get<T>(string name)
        {
            return Ui.Run(() => Priv.Get<T>(Form, name));
        }

        internal void Click(string name)
        {
            Ui.Run(() =>
            {
                object item = Priv.Get<object>(Form, name);
                if (item is ToolStripItem)
                {
                    ((ToolStripItem)item).PerformClick();
                }
                else if (item is Button)
                {
                    ((Button)item).PerformClick();
                }
                else
                {
                    Priv.Call(item, "OnClick", EventArgs.Empty);
                }
            });
        }

        /// <summary>Types into a text box of the main window (enter, text, leave).</summary>
        internal void SetText(string name, string text)
        {
            Ui.Run(() => DialogWatcher.Type(Priv.Ctl(Form, name), text));
        }

        internal void Check(string name, bool value = true)
        {
            Ui.Run(() =>
            {
                Control c = Priv.Ctl(Form, name);
                if (c is RadioButton)
                {
                    ((RadioButton)c).Checked = value;
                }
                else
                {
                    ((CheckBox)c).Checked = value;
                }
            });
        }

        /// <summary>
        /// Logs in as a user does on the An-/Abmelden tab: level radio, password, "Anmelden".
        /// With a standard password the forced change of both passwords is answered with Pw1/Pw2.
        /// </summary>
        internal void LogIn(int level, string password)
        {
            if (password == "Ebene1Std" || password == "Ebene2Std")
            {
                DialogWatcher.Expect("GarririxChangeBothPasswordsWindow", f =>
                {
                    DialogWatcher.Type(f, "PW1OldTextBox", "Ebene1Std");
                    DialogWatcher.Type(f, "PW1NewTextBox", Pw1);
                    DialogWatcher.Type(f, "PW1New2ndTextBox", Pw1);
                    DialogWatcher.Type(f, "PW2OldTextBox", "Ebene2Std");
                    DialogWatcher.Type(f, "PW2NewTextBox", Pw2);
                    DialogWatcher.Type(f, "PW2New2ndTextBox", Pw2);
                    Priv.Get<Button>(f, "OK_Button").PerformClick();
                });
            }
            Check(level == 1 ? "Ebene1RadioButton" : "Ebene2RadioButton");
            SetText(level == 1 ? "PasswordEbene1TextBox" : "PasswordEbene2TextBox", password);
            Click("AnmeldenButton");
            Ui.Pump(300);
        }

        /// <summary>
        /// Level 3 has no password (none in the sources reaches it): the test logs in at level 2
        /// and then raises the Security object's level itself, behind the password check, before
        /// the program redraws the screen for the level as after a login.
        /// </summary>
        internal void LogInLevel3()
        {
            LogIn(2, "Ebene2Std");
            Ui.Run(() =>
            {
                object security = Priv.Get<object>(Priv.Get<object>(Form, "myCommunication_g"), "mySecurity_g");
                Priv.Set(security, "s32SecurityLevel_g", 3);
                Priv.Call(Form, "changeGraphicsBySecurityLevel");
            });
            Ui.Pump(200);
        }

        internal int Level
        {
            get { return Get<int>("globalLevel_g"); }
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                Form.Close();
                Form.Dispose();
            });
            Ui.Pump(200);
        }
    }
}

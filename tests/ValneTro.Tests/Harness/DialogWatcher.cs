using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValneTro.Tests
{
    /// <summary>
    /// Answers the dialogs the program opens, as a user would: a timer on the GUI thread looks for
    /// new open forms, writes down their type and texts, and runs the answer a test queued for that
    /// type (or closes the form when none is queued).
    /// </summary>
    internal static class DialogWatcher
    {
        private static readonly List<string> seen_g = new List<string>();
        private static readonly List<KeyValuePair<string, Action<Form>>> answers_g = new List<KeyValuePair<string, Action<Form>>>();
        private static readonly HashSet<Form> handled_g = new HashSet<Form>();
        /// <summary>Form types that are left alone (main windows, the search splash).</summary>
        internal static readonly HashSet<string> Ignored = new HashSet<string> { "mainForm", "startupPicture" };
        private static Timer timer_g;

        internal static void Start()
        {
            timer_g = new Timer { Interval = 150 };
            timer_g.Tick += Tick;
            timer_g.Start();
        }

        /// <summary>Queues the answer for the next dialog of this type.</summary>
        internal static void Expect(string typeName, Action<Form> answer)
        {
            lock (answers_g)
            {
                answers_g.Add(new KeyValuePair<string, Action<Form>>(typeName, answer));
            }
        }

        /// <summary>Clicks the button of the dialog whose text is one of the given texts.</summary>
        internal static void Click(Form form, params string[] texts)
        {
            Button button = All(form).OfType<Button>().First(b => texts.Contains(b.Text.Replace("&", "")));
            button.PerformClick();
        }

        /// <summary>Types into a text box as a user does: enter it, replace its text, leave it.</summary>
        internal static void Type(Control box, string text)
        {
            Priv.Call(box, "OnEnter", EventArgs.Empty);
            box.Text = text;
            Priv.Call(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Types into the named text box of a dialog.</summary>
        internal static void Type(Form form, string name, string text)
        {
            Type(Priv.Ctl(form, name), text);
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>Every dialog seen since the last call, as "Type: texts", and forgets them.</summary>
        internal static List<string> Take()
        {
            Ui.Pump(400);
            lock (seen_g)
            {
                var list = new List<string>(seen_g);
                seen_g.Clear();
                return list;
            }
        }

        internal static void Reset()
        {
            lock (answers_g)
            {
                answers_g.Clear();
            }
            lock (seen_g)
            {
                seen_g.Clear();
            }
        }

        private static void Tick(object sender, EventArgs e)
        {
            timer_g.Stop();
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = form.GetType().Name;
                    if (!form.Visible || Ignored.Contains(type) || handled_g.Contains(form))
                    {
                        continue;
                    }
                    handled_g.Add(form);
                    string texts = form.Text + " | " + string.Join(" | ", All(form).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text).Where(t => t.Length > 0));
                    lock (seen_g)
                    {
                        seen_g.Add(type + ": " + texts);
                    }
                    Action<Form> answer = null;
                    lock (answers_g)
                    {
                        int i = answers_g.FindIndex(a => a.Key == type);
                        if (i >= 0)
                        {
                            answer = answers_g[i].Value;
                            answers_g.RemoveAt(i);
                        }
                    }
                    if (answer != null)
                    {
                        answer(form);
                    }
                    else
                    {
                        form.Close();
                    }
                }
                handled_g.RemoveWhere(f => f.IsDisposed || !f.Visible);
            }
            finally
            {
                timer_g.Start();
            }
        }
    }
}

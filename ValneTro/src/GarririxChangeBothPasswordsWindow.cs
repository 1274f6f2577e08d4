/*
 * Collects an old password and a new password typed twice for each of two levels, and returns them
 * through public fields only when OK succeeds. Each of the six text boxes shows a hint from the
 * parent form until it is entered: Enter clears the hint and masks the box, Leave on an empty box
 * restores the hint and unmasks it, and every text change reruns checkAllForPlausibility to tint
 * the boxes and enable or disable OK. Pressing Enter in any box while OK is enabled, or clicking
 * OK, runs OK_Button_Click, which stores the four passwords, sets DialogResult to OK and closes.
 * Abort closes with DialogResult Abort. A null parent fails in the constructor, because every text
 * is read from it there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ValneTro
{
    public partial class GarririxChangeBothPasswordsWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// New passwords, copied from the confirmation boxes. They stay null unless OK_Button_Click
        /// reaches its success branch, so read them only after the dialog returns OK.
        /// </summary>
        public string sReturn1;
        public string sReturn2;
        /// <summary>
        /// Old passwords as typed, set together with the new ones and only on the OK path.
        /// </summary>
        public string sReturn1Old;
        public string sReturn2Old;
        /// <summary>
        /// When true, the level-1 old password is checked with ValidatePassword while typing and
        /// its box is tinted. When false it stays uncoloured, but checkAllForPlausibility still
        /// validates it before enabling OK.
        /// </summary>
        private bool LVL1isSTD_g;
        /// <summary>
        /// Same rule as LVL1isSTD_g, for the level-2 old-password box.
        /// </summary>
        private bool LVL2isSTD_g;
        /// <summary>
        /// Supplies every visible text through getText(-1, index), including the hints that the
        /// Leave handlers restore.
        /// </summary>
        private mainForm parentForm_g;

        /// <summary>
        /// Builds the controls, replaces every designer text with texts from parent_i, wires the
        /// hint and key handlers to all six boxes, and stores the two level flags.
        /// </summary>
        public GarririxChangeBothPasswordsWindow(mainForm parent_i, Boolean LVL1isSTD_i, Boolean LVL2isSTD_i)
        {
            InitializeComponent();
            // Add any constructor code after InitializeComponent call
            try { Icon = ValneTro.Properties.Resources.PF; }
            catch { }
            
            parentForm_g = parent_i;
            // The empty catch above means a failure to load the icon leaves the default icon and
            // does not stop the dialog from opening.
            this.Text = parentForm_g.getText(-1, mainForm.textIndex.StdPWaendern);
            lblMessage.Text = parentForm_g.getText(-1, mainForm.textIndex.Ebene1);
            label1.Text = parentForm_g.getText(-1, mainForm.textIndex.Ebene2);
            // This assignment fires TextChanged on PW1OldTextBox through the handler wired in
            // InitializeComponent. At that point no box is masked yet, so the check returns false.
            PW1OldTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.OldPW);
            PW1NewTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.NewPW);
            PW1New2ndTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.PWwdh);
            PW2OldTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.OldPW);
            PW2NewTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.NewPW);
            PW2New2ndTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.PWwdh);
            OK_Button.Text = parentForm_g.getText(-1, mainForm.textIndex.ok);
            AbortButton.Text = parentForm_g.getText(-1, mainForm.textIndex.Abbrechen);
            label2.Text = parentForm_g.getText(-1, mainForm.textIndex.PWkomplexitaetHinw);
            DialogResult = DialogResult.Abort;
            StartPosition = FormStartPosition.CenterParent;

            // The Shown handler runs once, when the form is first displayed.
            this.Shown += new System.EventHandler(GarririxTextBox_Shown);            
            // OK is switched off after all hints are set, so the dialog opens with OK disabled.
            OK_Button.Enabled = false;
            
            // Each box gets the same four handlers. Together they keep one rule: a box is masked
            // exactly while it holds user input, and checkAllForPlausibility treats an unmasked
            // box as still showing its hint.
            PW1OldTextBox.Enter += PW1OldTextBox_Enter;
            PW1OldTextBox.Leave += PW1OldTextBox_Leave;
            PW1OldTextBox.TextChanged += PW1OldTextBox_TextChanged;
            PW1OldTextBox.KeyDown += PW1OldTextBox_KeyDown;
            
            PW1NewTextBox.Enter += PW1NewTextBox_Enter;
            PW1NewTextBox.Leave += PW1NewTextBox_Leave;
            PW1NewTextBox.TextChanged += PW1NewTextBox_TextChanged;
            PW1NewTextBox.KeyDown += PW1NewTextBox_KeyDown;

            PW1New2ndTextBox.Enter += PW1New2ndTextBox_Enter;
            PW1New2ndTextBox.Leave += PW1New2ndTextBox_Leave;
            PW1New2ndTextBox.TextChanged += PW1New2ndTextBox_TextChanged;
            PW1New2ndTextBox.KeyDown += PW1New2ndTextBox_KeyDown;

            PW2OldTextBox.Enter += PW2OldTextBox_Enter;
            PW2OldTextBox.Leave += PW2OldTextBox_Leave;
            PW2OldTextBox.TextChanged += PW2OldTextBox_TextChanged;
            PW2OldTextBox.KeyDown += PW2OldTextBox_KeyDown;

            PW2NewTextBox.Enter += PW2NewTextBox_Enter;
            PW2NewTextBox.Leave += PW2NewTextBox_Leave;
            PW2NewTextBox.TextChanged += PW2NewTextBox_TextChanged;
            PW2NewTextBox.KeyDown += PW2NewTextBox_KeyDown;

            PW2New2ndTextBox.Enter += PW2New2ndTextBox_Enter;
            PW2New2ndTextBox.Leave += PW2New2ndTextBox_Leave;
            PW2New2ndTextBox.TextChanged += PW2New2ndTextBox_TextChanged;
            PW2New2ndTextBox.KeyDown += PW2New2ndTextBox_KeyDown;

            // The flags are stored only after the texts are assigned, so any check fired by those
            // assignments runs with both flags false.
            LVL1isSTD_g = LVL1isSTD_i;
            LVL2isSTD_g = LVL2isSTD_i;
        }

        /// <summary>
        /// Restores the hint only when the box is left empty; typed input stays masked. Assigning
        /// the hint fires TextChanged while the box is still masked, so the check may tint it. The
        /// BackColor reset that follows clears that tint.
        /// </summary>
        private void PW1OldTextBox_Leave(object sender, EventArgs e)
        {
            if (PW1OldTextBox.Text == "")
            {
                PW1OldTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.OldPW);
                PW1OldTextBox.BackColor = System.Drawing.Color.White;
                //Es musste dieses "Disable->Enable" eingefügt werden, da sonst nach dem Leeren
                //des Feldes beim Verlassen das eingegebene Passwort wieder auftaucht.
                PW1OldTextBox.Enabled = false;
                PW1OldTextBox.UseSystemPasswordChar = false;
                PW1OldTextBox.Enabled = true;
            }           
        }

        /// <summary>
        /// An unmasked box is showing its hint, so entering it clears the hint and switches to
        /// masked input. A masked box keeps what the user typed. The text is cleared before
        /// masking, so the TextChanged fired by the clear sees an unmasked box and leaves OK
        /// disabled.
        /// </summary>
        private void PW1OldTextBox_Enter(object sender, EventArgs e)
        {
            if (PW1OldTextBox.UseSystemPasswordChar == false)
            {
                PW1OldTextBox.Text = "";
                PW1OldTextBox.UseSystemPasswordChar = true;
            }            
        }

        /// <summary>
        /// Reruns the full check on every change, so OK always follows the current contents of all
        /// six boxes, not just this one.
        /// </summary>
        private void PW1OldTextBox_TextChanged(object sender, EventArgs e)
        {
            if (checkAllForPlausibility() == true)
            {
                OK_Button.Enabled = true;
            }
            else
            {
                OK_Button.Enabled = false;
            }
        }

        /// <summary>
        /// Enter submits only while OK is enabled, so the keyboard path is gated by the same check
        /// as the button. OK_Button_Click ignores the sender and arguments passed here.
        /// </summary>
        private void PW1OldTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Leaving the new-password box empty also whitens its confirmation box, because
        /// checkAllForPlausibility tints the two as a pair.
        /// </summary>
        private void PW1NewTextBox_Leave(object sender, EventArgs e)
        {
            if (PW1NewTextBox.Text == "")
            {
                PW1NewTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.NewPW);
                PW1NewTextBox.BackColor = System.Drawing.Color.White;
                PW1New2ndTextBox.BackColor = System.Drawing.Color.White;

                PW1NewTextBox.Enabled = false;
                PW1NewTextBox.UseSystemPasswordChar = false;
                PW1NewTextBox.Enabled = true;
            }                        
        }

        /// <summary>
        /// Same hint-clearing rule as the old-password box: clear first, then mask.
        /// </summary>
        private void PW1NewTextBox_Enter(object sender, EventArgs e)
        {
            if (PW1NewTextBox.UseSystemPasswordChar == false)
            {
                PW1NewTextBox.Text = "";
                PW1NewTextBox.UseSystemPasswordChar = true;
            }
        }

        private void PW1NewTextBox_TextChanged(object sender, EventArgs e)
        {
            if (checkAllForPlausibility() == true)
            {
                OK_Button.Enabled = true;
            }
            else
            {
                OK_Button.Enabled = false;
            }
        }

        private void PW1NewTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// The hint restored here uses the PWbestaetigen text index, while the constructor fills
        /// this box from PWwdh. The hint shown after leaving may therefore differ from the one
        /// shown at start.
        /// </summary>
        private void PW1New2ndTextBox_Leave(object sender, EventArgs e)
        {
            if (PW1New2ndTextBox.Text == "")
            {
                PW1New2ndTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.PWbestaetigen);
                PW1NewTextBox.BackColor = System.Drawing.Color.White;
                PW1New2ndTextBox.BackColor = System.Drawing.Color.White;
                
                PW1New2ndTextBox.Enabled = false;
                PW1New2ndTextBox.UseSystemPasswordChar = false;
                PW1New2ndTextBox.Enabled = true;
            }            
        }

        private void PW1New2ndTextBox_Enter(object sender, EventArgs e)
        {
            if (PW1New2ndTextBox.UseSystemPasswordChar == false)
            {
                PW1New2ndTextBox.Text = "";
                PW1New2ndTextBox.UseSystemPasswordChar = true;
            }
        }

        private void PW1New2ndTextBox_TextChanged(object sender, EventArgs e)
        {
            if (checkAllForPlausibility() == true)
            {
                OK_Button.Enabled = true;
            }
            else
            {
                OK_Button.Enabled = false;
            }
        }

        private void PW1New2ndTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Level-2 counterpart of PW1OldTextBox_Leave: the hint is restored first, then the tint is
        /// cleared, then the box is unmasked.
        /// </summary>
        private void PW2OldTextBox_Leave(object sender, EventArgs e)
        {
            if (PW2OldTextBox.Text == "")
            {
                PW2OldTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.OldPW);
                PW2OldTextBox.BackColor = System.Drawing.Color.White;

                PW2OldTextBox.Enabled = false;
                PW2OldTextBox.UseSystemPasswordChar = false;
                PW2OldTextBox.Enabled = true;
            }
        }

        private void PW2OldTextBox_Enter(object sender, EventArgs e)
        {

            if (PW2OldTextBox.UseSystemPasswordChar == false)
            {
                PW2OldTextBox.Text = "";
                PW2OldTextBox.UseSystemPasswordChar = true;
            }
        }

        private void PW2OldTextBox_TextChanged(object sender, EventArgs e)
        {
            if (checkAllForPlausibility() == true)
            {
                OK_Button.Enabled = true;
            }
            else
            {
                OK_Button.Enabled = false;
            }
        }

        private void PW2OldTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Clears the tint on both level-2 new-password boxes, matching how they are tinted as a
        /// pair.
        /// </summary>
        private void PW2NewTextBox_Leave(object sender, EventArgs e)
        {
            if (PW2NewTextBox.Text == "")
            {
                PW2NewTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.NewPW);
                PW2NewTextBox.BackColor = System.Drawing.Color.White;
                PW2New2ndTextBox.BackColor = System.Drawing.Color.White;

                PW2NewTextBox.Enabled = false;
                PW2NewTextBox.UseSystemPasswordChar = false;
                PW2NewTextBox.Enabled = true;
            }
        }

        private void PW2NewTextBox_Enter(object sender, EventArgs e)
        {
            if (PW2NewTextBox.UseSystemPasswordChar == false)
            {
                PW2NewTextBox.Text = "";
                PW2NewTextBox.UseSystemPasswordChar = true;
            }
        }

        private void PW2NewTextBox_TextChanged(object sender, EventArgs e)
        {
            if (checkAllForPlausibility() == true)
            {
                OK_Button.Enabled = true;
            }
            else
            {
                OK_Button.Enabled = false;
            }
        }

        private void PW2NewTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Like its level-1 counterpart, this restores PWbestaetigen rather than the PWwdh text set
        /// in the constructor.
        /// </summary>
        private void PW2New2ndTextBox_Leave(object sender, EventArgs e)
        {
            if (PW2New2ndTextBox.Text == "")
            {
                PW2New2ndTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.PWbestaetigen);
                PW2NewTextBox.BackColor = System.Drawing.Color.White;
                PW2New2ndTextBox.BackColor = System.Drawing.Color.White;

                PW2New2ndTextBox.Enabled = false;
                PW2New2ndTextBox.UseSystemPasswordChar = false;
                PW2New2ndTextBox.Enabled = true;
            }
        }

        private void PW2New2ndTextBox_Enter(object sender, EventArgs e)
        {
            if (PW2New2ndTextBox.UseSystemPasswordChar == false)
            {
                PW2New2ndTextBox.Text = "";
                PW2New2ndTextBox.UseSystemPasswordChar = true;
            }
        }

        private void PW2New2ndTextBox_TextChanged(object sender, EventArgs e)
        {
            if (checkAllForPlausibility() == true)
            {
                OK_Button.Enabled = true;
            }
            else
            {
                OK_Button.Enabled = false;
            }
        }

        private void PW2New2ndTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Tints the boxes and decides whether OK may be enabled. It returns true only when all six
        /// boxes are masked and non-empty, each new password equals its confirmation and has at
        /// least four different characters, and ValidatePassword returns non-null for both old
        /// passwords. Example: a level-1 new password "aabb" typed identically twice fails the
        /// four-character rule, turns both boxes problemColor and keeps OK disabled.
        /// </summary>
        private Boolean checkAllForPlausibility()
        {
            Boolean returnValue = true;
            System.Drawing.Color okColor = System.Drawing.Color.FromArgb(255, 194, 251, 179);
            System.Drawing.Color problemColor = System.Drawing.Color.FromArgb(255, 247, 166, 166);

            // An old-password box is validated and tinted while typing only when its level flag is
            // set and it holds user input rather than its hint.
            if (LVL1isSTD_g == true && PW1OldTextBox.UseSystemPasswordChar == true)
            {
                if (Classes.clsPassword.ValidatePassword(PW1OldTextBox.Text, Classes.enumPasswordType.Password1) != null)
                {
                    PW1OldTextBox.BackColor = okColor;
                }
                else
                {
                    PW1OldTextBox.BackColor = problemColor;
                    returnValue = false;
                }
            }

            if (LVL2isSTD_g == true && PW2OldTextBox.UseSystemPasswordChar == true)
            {
                if (Classes.clsPassword.ValidatePassword(PW2OldTextBox.Text, Classes.enumPasswordType.Password2) != null)
                {
                    PW2OldTextBox.BackColor = okColor;
                }
                else
                {
                    PW2OldTextBox.BackColor = problemColor;
                    returnValue = false;
                }
            }

            // A new-password pair is judged only once both boxes are masked. A pair where only the
            // first box has been filled is therefore not tinted red before the confirmation box is
            // entered.
            if (PW1NewTextBox.UseSystemPasswordChar == true && PW1New2ndTextBox.UseSystemPasswordChar == true)
            {
                if (!string.IsNullOrEmpty(PW1NewTextBox.Text) && fourDifferentSigns(PW1NewTextBox.Text) == true && PW1NewTextBox.Text == PW1New2ndTextBox.Text)
                {
                    PW1NewTextBox.BackColor = okColor;
                    PW1New2ndTextBox.BackColor = okColor;
                }
                else
                {
                    PW1NewTextBox.BackColor = problemColor;
                    PW1New2ndTextBox.BackColor = problemColor;
                    returnValue = false;
                }
            }

            if (PW2NewTextBox.UseSystemPasswordChar == true && PW2New2ndTextBox.UseSystemPasswordChar == true)
            {
                if (!string.IsNullOrEmpty(PW2NewTextBox.Text) && fourDifferentSigns(PW2NewTextBox.Text) == true && PW2NewTextBox.Text == PW2New2ndTextBox.Text)
                {
                    PW2NewTextBox.BackColor = okColor;
                    PW2New2ndTextBox.BackColor = okColor;
                }
                else
                {
                    PW2NewTextBox.BackColor = problemColor;
                    PW2New2ndTextBox.BackColor = problemColor;
                    returnValue = false;
                }
            }

            // The final decision repeats the emptiness, match and masking tests and validates both
            // old passwords regardless of the level flags. Because it needs all six boxes masked,
            // the new-password blocks above have always run by this point. That is what makes
            // their four-character rule binding on the result.
            if (!string.IsNullOrEmpty(PW1OldTextBox.Text) && !string.IsNullOrEmpty(PW1NewTextBox.Text) && !string.IsNullOrEmpty(PW1New2ndTextBox.Text) &&
                 !string.IsNullOrEmpty(PW2OldTextBox.Text) && !string.IsNullOrEmpty(PW2NewTextBox.Text) && !string.IsNullOrEmpty(PW2New2ndTextBox.Text))
            {
                if (PW1NewTextBox.Text == PW1New2ndTextBox.Text && PW2NewTextBox.Text == PW2New2ndTextBox.Text)
                {
                    if (PW1OldTextBox.UseSystemPasswordChar && PW1NewTextBox.UseSystemPasswordChar && PW1New2ndTextBox.UseSystemPasswordChar &&
                        PW2OldTextBox.UseSystemPasswordChar && PW2NewTextBox.UseSystemPasswordChar && PW2New2ndTextBox.UseSystemPasswordChar)
                    {
                        if (Classes.clsPassword.ValidatePassword(PW1OldTextBox.Text, Classes.enumPasswordType.Password1) != null)
                        {
                            if (Classes.clsPassword.ValidatePassword(PW2OldTextBox.Text, Classes.enumPasswordType.Password2) == null)
                            {
                                returnValue = false;
                            }
                        }
                        else
                        {
                            returnValue = false;
                        }
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
                else
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Asks panel1 for focus when the form is first shown, instead of giving it to a text box
        /// directly.
        /// </summary>
        private void GarririxTextBox_Shown(object sender, EventArgs e)
        {
            panel1.Focus();
        }

        /// <summary>
        /// Repeats the emptiness, match and masking tests, but not ValidatePassword or the
        /// four-character rule. Those are covered because this method is reached only through the
        /// OK button or the Enter handlers, both of which require OK_Button.Enabled. If the tests
        /// fail, nothing is stored and the dialog stays open.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(PW1OldTextBox.Text) && !string.IsNullOrEmpty(PW1NewTextBox.Text) && !string.IsNullOrEmpty(PW1New2ndTextBox.Text) &&
                 !string.IsNullOrEmpty(PW2OldTextBox.Text) && !string.IsNullOrEmpty(PW2NewTextBox.Text) && !string.IsNullOrEmpty(PW2New2ndTextBox.Text) &&
                 PW1NewTextBox.Text == PW1New2ndTextBox.Text && PW2NewTextBox.Text == PW2New2ndTextBox.Text &&
                 PW1OldTextBox.UseSystemPasswordChar && PW1NewTextBox.UseSystemPasswordChar && PW1New2ndTextBox.UseSystemPasswordChar &&
                 PW2OldTextBox.UseSystemPasswordChar && PW2NewTextBox.UseSystemPasswordChar && PW2New2ndTextBox.UseSystemPasswordChar)
            {
                // The confirmation boxes hold the same text as the first new-password boxes here,
                // because the condition above requires them to be equal.
                sReturn1 = PW1New2ndTextBox.Text;
                sReturn2 = PW2New2ndTextBox.Text;
                sReturn1Old = PW1OldTextBox.Text;
                sReturn2Old = PW2OldTextBox.Text;

                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Abort is the only other way to close the dialog, since the designer turns off the
        /// control box.
        /// </summary>
        private void AbortButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Counts distinct characters by checking, for each position, whether that character
        /// appears again later in the string. Only its last occurrence is counted, so each distinct
        /// character counts once. Example: "aabb" counts at positions 1 and 3, giving 2 and false;
        /// "abcd" gives 4 and true. An empty string returns false. A null argument would throw at
        /// Length, so callers test IsNullOrEmpty first.
        /// </summary>
        internal static Boolean fourDifferentSigns(string StringToCheck_i)
        {
            Boolean returnValue = false;
            int numberOfDifferentSigns = 0;
            string charTestString = StringToCheck_i;
            // The loop stops as soon as four distinct characters are found, since more cannot
            // change the result.
            for (int pos = 0; pos < StringToCheck_i.Length && numberOfDifferentSigns < 4; pos++)
            {
                //remove first character
                string remainingString = charTestString.Remove(0, 1);
                // charTestString shrinks by one character each pass, so its first character is
                // always the one at position pos in the original string.
                if (!remainingString.Contains(charTestString[0]))
                {
                    numberOfDifferentSigns++;
                }
                charTestString = remainingString;
            }
            if (numberOfDifferentSigns >= 4)
            {
                returnValue = true;
            }
            return returnValue;
        }


    }
}

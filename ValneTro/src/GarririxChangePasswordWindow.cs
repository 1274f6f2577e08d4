using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Changes the password of one level (1 or 2): old password, new password and its repetition.
    /// Single-password sibling of GarririxChangeBothPasswordsWindow and built the same way: each
    /// box shows its hint text until entered, UseSystemPasswordChar marks a box the user has typed
    /// in, and OK is enabled only while all three are typed, the new password has at least four
    /// different characters and both new entries match. OK closes with DialogResult.OK and fills
    /// sReturn (new password) and sReturnOld (old password); every other way out gives Abort and
    /// leaves both null. Whether the old password is right is checked by the caller (Security).
    /// </summary>
    public class GarririxChangePasswordWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// These fields are filled only on a successful OK. After Abort they stay null.
        /// </summary>
        public string sReturn;
        public string sReturnOld;

        private mainForm parentForm_g;

        /// <summary>
        /// stdPasswordType_i is not used: every caller passes null, and the old password is
        /// checked by the caller (Security).
        /// </summary>
        public GarririxChangePasswordWindow(mainForm parent_i, int s32Level_i, Classes.enumPasswordType? stdPasswordType_i)
        {
            InitializeComponent();
            try
            {
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }

            parentForm_g = parent_i;

            // Columns 200, 201 and 203 of textArray have no textIndex name: "Geben Sie das neue
            // Passwort für Ebene ", " ein:" and "Passwort ändern".
            int s32Language_l = parentForm_g.s32language_g;
            this.Text = mainForm.textArray[s32Language_l, 203];
            lblMessage.Text = mainForm.textArray[s32Language_l, 200] + s32Level_i.ToString() + mainForm.textArray[s32Language_l, 201];
            PWOldTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.OldPW);
            PWNewTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.NewPW);
            PWNew2ndTextBox.Text = parentForm_g.getText(-1, mainForm.textIndex.PWwdh);
            OK_Button.Text = parentForm_g.getText(-1, mainForm.textIndex.ok);
            AbortButton.Text = parentForm_g.getText(-1, mainForm.textIndex.Abbrechen);
            label2.Text = parentForm_g.getText(-1, mainForm.textIndex.PWkomplexitaetHinw);

            // Abort is preset so that any close other than a successful OK reports Abort.
            DialogResult = DialogResult.Abort;
            StartPosition = FormStartPosition.CenterParent;

            // OK starts disabled because all three fields begin with hint text.
            OK_Button.Enabled = false;

            foreach (TextBox textBox_l in new TextBox[] { PWOldTextBox, PWNewTextBox, PWNew2ndTextBox })
            {
                textBox_l.Enter += PWTextBox_Enter;
                textBox_l.Leave += PWTextBox_Leave;
                textBox_l.TextChanged += PWTextBox_TextChanged;
                textBox_l.KeyDown += PWTextBox_KeyDown;
            }
        }

        /// <summary>
        /// Hint text a box shows while nothing is typed in it.
        /// </summary>
        private string getHintText(TextBox textBox_i)
        {
            string sHint_l = "";
            if (textBox_i == PWOldTextBox)
            {
                sHint_l = parentForm_g.getText(-1, mainForm.textIndex.OldPW);
            }
            else if (textBox_i == PWNewTextBox)
            {
                sHint_l = parentForm_g.getText(-1, mainForm.textIndex.NewPW);
            }
            else
            {
                sHint_l = parentForm_g.getText(-1, mainForm.textIndex.PWwdh);
            }
            return sHint_l;
        }

        /// <summary>
        /// On entering a box that shows hint text, the text is cleared and masking is turned on.
        /// Clearing raises TextChanged before masking is set, so that check still treats the box
        /// as a hint.
        /// </summary>
        private void PWTextBox_Enter(object sender, EventArgs e)
        {
            TextBox textBox_l = (TextBox)sender;
            if (textBox_l.UseSystemPasswordChar == false)
            {
                textBox_l.Text = "";
                textBox_l.UseSystemPasswordChar = true;
            }
        }

        /// <summary>
        /// When a box is left empty, the hint text is put back and the box goes back to unmasked
        /// display. The two new-password boxes are always coloured together, so leaving either
        /// one empty whitens both.
        /// </summary>
        private void PWTextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox_l = (TextBox)sender;
            if (textBox_l.Text == "")
            {
                textBox_l.Text = getHintText(textBox_l);
                textBox_l.BackColor = System.Drawing.Color.White;
                if (textBox_l != PWOldTextBox)
                {
                    PWNewTextBox.BackColor = System.Drawing.Color.White;
                    PWNew2ndTextBox.BackColor = System.Drawing.Color.White;
                }
                // Disable->Enable, sonst taucht nach dem Leeren des Feldes beim Verlassen das
                // eingegebene Passwort wieder auf.
                textBox_l.Enabled = false;
                textBox_l.UseSystemPasswordChar = false;
                textBox_l.Enabled = true;
            }
        }

        private void PWTextBox_TextChanged(object sender, EventArgs e)
        {
            OK_Button.Enabled = checkAllForPlausibility();
        }

        /// <summary>
        /// Enter submits only when the plausibility check has enabled OK.
        /// </summary>
        private void PWTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OK_Button.Enabled == true)
            {
                OK_Button_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Recolours the new-password boxes and returns whether OK may be enabled: all three boxes
        /// typed (masked) and non-empty, the new password with at least four different characters
        /// and equal to its repetition. Runs on each keystroke.
        /// </summary>
        private Boolean checkAllForPlausibility()
        {
            Boolean returnValue = true;
            // Green marks an accepted box and red a rejected one. White, set in the Leave
            // handler, marks a box that is back to showing its hint.
            System.Drawing.Color okColor = System.Drawing.Color.FromArgb(255, 194, 251, 179);
            System.Drawing.Color problemColor = System.Drawing.Color.FromArgb(255, 247, 166, 166);

            // The new entry and its repetition are coloured together, and only once both hold
            // typed text rather than hints.
            if (PWNewTextBox.UseSystemPasswordChar == true && PWNew2ndTextBox.UseSystemPasswordChar == true)
            {
                if (!string.IsNullOrEmpty(PWNewTextBox.Text) && GarririxChangeBothPasswordsWindow.fourDifferentSigns(PWNewTextBox.Text) == true && PWNewTextBox.Text == PWNew2ndTextBox.Text)
                {
                    PWNewTextBox.BackColor = okColor;
                    PWNew2ndTextBox.BackColor = okColor;
                }
                else
                {
                    PWNewTextBox.BackColor = problemColor;
                    PWNew2ndTextBox.BackColor = problemColor;
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }

            if (string.IsNullOrEmpty(PWOldTextBox.Text) || PWOldTextBox.UseSystemPasswordChar == false)
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Focus goes to the panel so that no text box is entered when the dialog opens.
        /// Otherwise its Enter handler would clear the first hint at once.
        /// </summary>
        private void GarririxChangePasswordWindow_Shown(object sender, EventArgs e)
        {
            panel1.Focus();
        }

        /// <summary>
        /// Reached from the button and from Enter in any box. It closes with OK only when the
        /// plausibility check passes; otherwise the dialog stays open.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            if (checkAllForPlausibility())
            {
                sReturn = PWNew2ndTextBox.Text;
                sReturnOld = PWOldTextBox.Text;

                // DialogResult is set before Close so the caller sees OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OK_Button = new System.Windows.Forms.Button();
            this.AbortButton = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.PWOldTextBox = new System.Windows.Forms.TextBox();
            this.PWNewTextBox = new System.Windows.Forms.TextBox();
            this.PWNew2ndTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(155, 172);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // AbortButton
            // 
            this.AbortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AbortButton.Location = new System.Drawing.Point(236, 172);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 4;
            this.AbortButton.Text = "Abbrechen";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(1, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(220, 13);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "Geben Sie das neue Passwort für Ebene 1 ein:";
            // 
            // PWOldTextBox
            // 
            this.PWOldTextBox.Location = new System.Drawing.Point(4, 23);
            this.PWOldTextBox.Name = "PWOldTextBox";
            this.PWOldTextBox.Size = new System.Drawing.Size(230, 21);
            this.PWOldTextBox.TabIndex = 0;
            this.PWOldTextBox.Text = "Altes Passwort";
            // 
            // PWNewTextBox
            // 
            this.PWNewTextBox.Location = new System.Drawing.Point(4, 49);
            this.PWNewTextBox.Name = "PWNewTextBox";
            this.PWNewTextBox.Size = new System.Drawing.Size(230, 21);
            this.PWNewTextBox.TabIndex = 1;
            this.PWNewTextBox.Text = "Neues Passwort";
            // 
            // PWNew2ndTextBox
            // 
            this.PWNew2ndTextBox.Location = new System.Drawing.Point(4, 75);
            this.PWNew2ndTextBox.Name = "PWNew2ndTextBox";
            this.PWNew2ndTextBox.Size = new System.Drawing.Size(230, 21);
            this.PWNew2ndTextBox.TabIndex = 2;
            this.PWNew2ndTextBox.Text = "Wiederholen Sie Ihr Passwort";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PWOldTextBox);
            this.panel1.Controls.Add(this.PWNewTextBox);
            this.panel1.Controls.Add(this.PWNew2ndTextBox);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Location = new System.Drawing.Point(11, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 110);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "label2";
            // 
            // GarririxChangePasswordWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 207);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.OK_Button);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxChangePasswordWindow";
            this.Text = "Passwort ändern";
            this.Shown += new System.EventHandler(this.GarririxChangePasswordWindow_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button AbortButton;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox PWOldTextBox;
        private System.Windows.Forms.TextBox PWNewTextBox;
        private System.Windows.Forms.TextBox PWNew2ndTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
    }
}

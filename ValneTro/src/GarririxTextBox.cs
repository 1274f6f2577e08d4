using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Asks for one line of text. OK (or Enter) closes with DialogResult.OK and puts the typed
    /// text into sReturn; cancel closes with DialogResult.Cancel and leaves sReturn empty.
    /// A blocking dialog has no cancel button and no close box, so it can only be left with OK.
    /// </summary>
    public class GarririxTextBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// The typed text after OK; empty otherwise.
        /// </summary>
        public string sReturn = "";

        /// <summary>
        /// Widest prompt area in pixels before the prompt wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 560;

        /// <summary>
        /// True: the dialog can only be left with OK.
        /// </summary>
        private bool bBlocking_g;

        public GarririxTextBox(bool blocking_i, string prompt_i, string caption_i)
        {
            InitializeComponent();
            bBlocking_g = blocking_i;
            try
            {
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }

            int s32Language_l = GarririxMessageBox.getLanguage();
            this.Text = caption_i;
            lblPrompt.Text = prompt_i;
            OK_Button.Text = mainForm.textArray[s32Language_l, (int)mainForm.textIndex.ok];
            AbortButton.Text = mainForm.textArray[s32Language_l, (int)mainForm.textIndex.Abbrechen];

            // The dialog is sized to the prompt; text box and buttons follow below it.
            Size textSize_l = TextRenderer.MeasureText(prompt_i ?? "", lblPrompt.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            int s32Width_l = Math.Max(textSize_l.Width + 30, 320);
            lblPrompt.Size = new Size(s32Width_l - 24, textSize_l.Height + 4);
            InputTextBox.Location = new Point(12, lblPrompt.Bottom + 8);
            InputTextBox.Width = s32Width_l - 24;
            int s32ButtonTop_l = InputTextBox.Bottom + 12;
            AbortButton.Location = new Point(s32Width_l - 12 - AbortButton.Width, s32ButtonTop_l);
            OK_Button.Location = new Point(AbortButton.Left - 6 - OK_Button.Width, s32ButtonTop_l);
            this.ClientSize = new Size(s32Width_l, s32ButtonTop_l + OK_Button.Height + 12);

            if (blocking_i)
            {
                // Without cancel the user must answer; OK then stands in the cancel button's place.
                AbortButton.Visible = false;
                OK_Button.Location = AbortButton.Location;
                this.CancelButton = null;
                this.ControlBox = false;
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            sReturn = InputTextBox.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A blocking dialog refuses every user close (Alt+F4) other than OK.
        /// </summary>
        private void GarririxTextBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bBlocking_g && DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The input box gets the focus when the dialog opens.
        /// </summary>
        private void GarririxTextBox_Shown(object sender, EventArgs e)
        {
            InputTextBox.Focus();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.InputTextBox = new System.Windows.Forms.TextBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.AbortButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(296, 30);
            this.lblPrompt.TabIndex = 3;
            this.lblPrompt.Text = "lblPrompt";
            this.lblPrompt.UseMnemonic = false;
            // 
            // InputTextBox
            // 
            this.InputTextBox.Location = new System.Drawing.Point(12, 50);
            this.InputTextBox.Name = "InputTextBox";
            this.InputTextBox.Size = new System.Drawing.Size(296, 21);
            this.InputTextBox.TabIndex = 0;
            // 
            // OK_Button
            // 
            this.OK_Button.Location = new System.Drawing.Point(152, 83);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 1;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // AbortButton
            // 
            this.AbortButton.Location = new System.Drawing.Point(233, 83);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 2;
            this.AbortButton.Text = "Abbrechen";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // GarririxTextBox
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.AbortButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 118);
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.InputTextBox);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxTextBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarririxTextBox";
            this.Shown += new System.EventHandler(this.GarririxTextBox_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GarririxTextBox_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox InputTextBox;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button AbortButton;
    }
}

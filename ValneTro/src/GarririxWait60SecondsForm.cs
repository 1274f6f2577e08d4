/*
 * Shows a text and, in countdown mode, keeps the dialog up until a counter reaches zero. The
 * constructor fetches the texts and sizes the controls; in countdown mode it also disables OK and
 * removes the control box. Shown starts a one-second timer, and each Tick lowers the counter,
 * updates the label and closes the dialog at zero. FormClosing refuses user closes while the
 * counter is above zero, so the counter gates both the timer's own close and the close check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Lock-out dialog after five wrong passwords (error text 84, "...Bitte warten Sie 60
    /// Sekunden."). With bCountdown_i true it counts 60 seconds down, cannot be closed by the user
    /// meanwhile and closes itself at 0 with DialogResult.OK. With bCountdown_i false (the MESSAGES
    /// preview) it only shows the text and closes with OK.
    /// </summary>
    public class GarririxWait60SecondsForm : System.Windows.Forms.Form
    {
        private const int s32WaitSeconds_g = 60;

        /// <summary>
        /// Widest text area in pixels before the text wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 480;

        private bool bCountdown_g;
        /// <summary>
        /// The counter is never reset, so one instance counts down only once.
        /// </summary>
        private int s32RemainingSeconds_g = s32WaitSeconds_g;

        public GarririxWait60SecondsForm(int language_i, mainForm parent_i, bool bCountdown_i)
        {
            InitializeComponent();
            try
            {
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }

            bCountdown_g = bCountdown_i;
            string sMessage_l = mainForm.getErrorMessage(language_i, Error.YOU_TYPED_5_TIMES_WRONG_C);
            // parent_i must be non-null because the texts are looked up through it.
            this.Text = parent_i.getText(language_i, mainForm.textIndex.GarririxValneTro);
            lblMessage.Text = sMessage_l;
            OK_Button.Text = parent_i.getText(language_i, mainForm.textIndex.ok);
            lblCountdown.Text = s32RemainingSeconds_g.ToString() + " s";

            // The dialog is sized to the text; countdown and button follow below it.
            Size textSize_l = TextRenderer.MeasureText(sMessage_l, lblMessage.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            // The width is the text width plus 30, at least 240 and at most 480 + 30 = 510.
            int s32Width_l = Math.Max(textSize_l.Width + 30, 240);
            lblMessage.Size = new Size(s32Width_l - 24, textSize_l.Height + 4);
            lblCountdown.Location = new Point(12, lblMessage.Bottom + 8);
            lblCountdown.Width = s32Width_l - 24;
            // OK is centred. At width 240 it sits at (240 - 75) / 2 = 82.
            OK_Button.Location = new Point((s32Width_l - OK_Button.Width) / 2, lblCountdown.Bottom + 10);
            this.ClientSize = new Size(s32Width_l, OK_Button.Bottom + 12);

            if (bCountdown_g)
            {
                // Only the countdown ends the lock-out.
                OK_Button.Enabled = false;
                // Alt+F4 still raises FormClosing, where the refusal is handled.
                this.ControlBox = false;
            }
            else
            {
                // The hidden label keeps its reserved space because the layout above was already
                // computed with it.
                lblCountdown.Visible = false;
            }
        }

        /// <summary>
        /// The countdown starts when the dialog becomes visible.
        /// </summary>
        private void GarririxWait60SecondsForm_Shown(object sender, EventArgs e)
        {
            // Starting here instead of in the constructor makes the wait count from when the
            // dialog appears.
            if (bCountdown_g)
            {
                CountdownTimer.Start();
            }
        }

        private void CountdownTimer_Tick(object sender, EventArgs e)
        {
            // This guard keeps the counter from going below zero if a tick arrives after it
            // reached zero. With Interval 1000 the dialog closes after 60 ticks.
            if (s32RemainingSeconds_g > 0)
            {
                s32RemainingSeconds_g--;
            }
            lblCountdown.Text = s32RemainingSeconds_g.ToString() + " s";
            if (s32RemainingSeconds_g == 0)
            {
                // Stopping before Close prevents another tick. Close from code counts as
                // UserClosing, so it passes FormClosing only because the counter is now 0.
                CountdownTimer.Stop();
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// While the countdown runs, closing by the user (Alt+F4) is refused.
        /// </summary>
        private void GarririxWait60SecondsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes with other reasons, such as application exit or system shutdown, pass even
            // during the countdown.
            if (bCountdown_g && s32RemainingSeconds_g > 0 && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            else
            {
                // Each accepted close stops the timer so that Tick no longer runs on a closed
                // form.
                CountdownTimer.Stop();
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns CountdownTimer, so disposing the form also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblCountdown = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            this.CountdownTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(216, 40);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "lblMessage";
            this.lblMessage.UseMnemonic = false;
            // 
            // lblCountdown
            // 
            this.lblCountdown.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountdown.Location = new System.Drawing.Point(12, 60);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Size = new System.Drawing.Size(216, 24);
            this.lblCountdown.TabIndex = 2;
            this.lblCountdown.Text = "60 s";
            this.lblCountdown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OK_Button
            // 
            this.OK_Button.Location = new System.Drawing.Point(82, 94);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // CountdownTimer
            // 
            this.CountdownTimer.Interval = 1000;
            this.CountdownTimer.Tick += new System.EventHandler(this.CountdownTimer_Tick);
            // 
            // GarririxWait60SecondsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 129);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.lblCountdown);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxWait60SecondsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarririxWait60SecondsForm";
            this.Shown += new System.EventHandler(this.GarririxWait60SecondsForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GarririxWait60SecondsForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblCountdown;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Timer CountdownTimer;
    }
}

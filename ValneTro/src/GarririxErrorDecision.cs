/*
 * Shows the device's error status and sizes its layout to whatever texts the caller passes. The
 * constructor copies the caller's texts onto the labels and buttons. The error flag picks the icon
 * and enables or disables the two repair buttons. Then arrangeControls measures the three labels
 * and widens each button to its text. It stacks everything in one column whose buttons share the
 * labels' right edge, and sets the client size from where the stack ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Shows the device's error status and offers two ways out, each with its hint text:
    /// button 1 (write the parameters, reset, go to the diagnostics) closes with
    /// DialogResult.Yes, button 2 (reset to delivery condition) with DialogResult.OK, the cancel
    /// button and Escape with DialogResult.Abort. The window has no close box, so every way out is
    /// one of these three results.
    /// </summary>
    public class GarririxErrorDecision : System.Windows.Forms.Form
    {
        /// <summary>
        /// Widest text area in pixels before a text wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 600;

        /// <summary>
        /// thereAreErrors_i false means the status was shown on request and holds no error: the
        /// information icon is shown and the two repair buttons are disabled.
        /// </summary>
        public GarririxErrorDecision(bool thereAreErrors_i, string message_i, string diagnoseHintText_i, string resetHintText_i,
                                     string caption_i, string button1Text_i, string button2Text_i, string cancelText_i)
        {
            InitializeComponent();
            try
            {
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }

            this.Text = caption_i;
            lblMessage.Text = message_i;
            lblDiagnoseHint.Text = diagnoseHintText_i;
            lblResetHint.Text = resetHintText_i;
            Button1.Text = button1Text_i;
            Button2.Text = button2Text_i;
            AbortButton.Text = cancelText_i;

            // Only the icon and the enabled state depend on the flag; the texts are shown either
            // way, so with no errors the cancel button or Escape is the only working way out.
            if (thereAreErrors_i)
            {
                IconPictureBox.Image = SystemIcons.Error.ToBitmap();
            }
            else
            {
                IconPictureBox.Image = SystemIcons.Information.ToBitmap();
            }
            Button1.Enabled = thereAreErrors_i;
            Button2.Enabled = thereAreErrors_i;

            // Must run after the texts are assigned, because every size it computes is measured
            // from the current label and button texts.
            arrangeControls();
        }

        /// <summary>
        /// Stacks message, diagnose hint with button 1, reset hint with button 2 and the cancel
        /// button from top to bottom, each text label sized to its text.
        /// </summary>
        private void arrangeControls()
        {
            const int s32Left_l = 56;
            const int s32Gap_l = 12;

            Size messageSize_l = measureText(lblMessage);
            Size diagnoseSize_l = measureText(lblDiagnoseHint);
            Size resetSize_l = measureText(lblResetHint);

            // All labels share one width: the widest text, but at least 300. Example: message 420,
            // diagnose hint 250, reset hint 180 gives 420; three short texts give 300.
            int s32TextWidth_l = Math.Max(Math.Max(messageSize_l.Width, diagnoseSize_l.Width), Math.Max(resetSize_l.Width, 300));
            // Buttons are widened before placement because each one is right-aligned by
            // subtracting its Width.
            fitButtonToText(Button1);
            fitButtonToText(Button2);
            fitButtonToText(AbortButton);

            int s32Top_l = s32Gap_l;
            lblMessage.Location = new Point(s32Left_l, s32Top_l);
            lblMessage.Size = new Size(s32TextWidth_l + 6, messageSize_l.Height + 4);
            // The next row starts below whichever is taller, the message or the 32-pixel icon
            // beside it, so a one-line message does not let the diagnose hint slide up next to the
            // icon.
            s32Top_l += Math.Max(lblMessage.Height, IconPictureBox.Height) + 2 * s32Gap_l;

            lblDiagnoseHint.Location = new Point(s32Left_l, s32Top_l);
            lblDiagnoseHint.Size = new Size(s32TextWidth_l + 6, diagnoseSize_l.Height + 4);
            s32Top_l += lblDiagnoseHint.Height + 4;
            // The right edge s32Left_l + s32TextWidth_l + 6 is the labels' right edge. With width
            // 300 it is 362, so a 140-pixel Button1 sits at x 222.
            Button1.Location = new Point(s32Left_l + s32TextWidth_l + 6 - Button1.Width, s32Top_l);
            s32Top_l += Button1.Height + 2 * s32Gap_l;

            lblResetHint.Location = new Point(s32Left_l, s32Top_l);
            lblResetHint.Size = new Size(s32TextWidth_l + 6, resetSize_l.Height + 4);
            s32Top_l += lblResetHint.Height + 4;
            Button2.Location = new Point(s32Left_l + s32TextWidth_l + 6 - Button2.Width, s32Top_l);
            s32Top_l += Button2.Height + 2 * s32Gap_l;

            AbortButton.Location = new Point(s32Left_l + s32TextWidth_l + 6 - AbortButton.Width, s32Top_l);
            s32Top_l += AbortButton.Height + s32Gap_l;

            // The width adds one gap after the shared right edge, giving 374 for a text width of
            // 300. The height ends one gap below the cancel button.
            this.ClientSize = new Size(s32Left_l + s32TextWidth_l + 6 + s32Gap_l, s32Top_l);
        }

        private Size measureText(Label label_i)
        {
            // NoPrefix matches UseMnemonic = false on the labels, so an ampersand is measured as
            // it is drawn. The text wraps at 600 pixels while its height is left unbounded, so
            // long texts grow downward.
            return TextRenderer.MeasureText(label_i.Text ?? "", label_i.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// Widens a button to its text, never below the designer width of 75.
        /// </summary>
        private void fitButtonToText(Button button_i)
        {
            // Twenty pixels are added as padding. Example: text 90 wide gives 110; text 40 wide
            // gives 60, which is raised to 75.
            int s32Width_l = TextRenderer.MeasureText(button_i.Text ?? "", button_i.Font).Width + 20;
            button_i.Width = Math.Max(75, s32Width_l);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.IconPictureBox = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblDiagnoseHint = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.lblResetHint = new System.Windows.Forms.Label();
            this.Button2 = new System.Windows.Forms.Button();
            this.AbortButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // IconPictureBox
            // 
            this.IconPictureBox.Location = new System.Drawing.Point(12, 12);
            this.IconPictureBox.Name = "IconPictureBox";
            this.IconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.IconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.IconPictureBox.TabIndex = 6;
            this.IconPictureBox.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(56, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(306, 40);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "lblMessage";
            this.lblMessage.UseMnemonic = false;
            // 
            // lblDiagnoseHint
            // 
            this.lblDiagnoseHint.Location = new System.Drawing.Point(56, 76);
            this.lblDiagnoseHint.Name = "lblDiagnoseHint";
            this.lblDiagnoseHint.Size = new System.Drawing.Size(306, 30);
            this.lblDiagnoseHint.TabIndex = 4;
            this.lblDiagnoseHint.Text = "lblDiagnoseHint";
            this.lblDiagnoseHint.UseMnemonic = false;
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(222, 110);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(140, 23);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "zu Diagnose wechseln";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // lblResetHint
            // 
            this.lblResetHint.Location = new System.Drawing.Point(56, 157);
            this.lblResetHint.Name = "lblResetHint";
            this.lblResetHint.Size = new System.Drawing.Size(306, 30);
            this.lblResetHint.TabIndex = 5;
            this.lblResetHint.Text = "lblResetHint";
            this.lblResetHint.UseMnemonic = false;
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(222, 191);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(140, 23);
            this.Button2.TabIndex = 1;
            this.Button2.Text = "Auslieferungszustand";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // AbortButton
            // 
            this.AbortButton.Location = new System.Drawing.Point(287, 238);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 2;
            this.AbortButton.Text = "Abbrechen";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // GarririxErrorDecision
            // 
            this.CancelButton = this.AbortButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 273);
            this.ControlBox = false;
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.lblResetHint);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.lblDiagnoseHint);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.IconPictureBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxErrorDecision";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarririxErrorDecision";
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox IconPictureBox;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblDiagnoseHint;
        private System.Windows.Forms.Button Button1;
        private System.Windows.Forms.Label lblResetHint;
        private System.Windows.Forms.Button Button2;
        private System.Windows.Forms.Button AbortButton;
    }
}

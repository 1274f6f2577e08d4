/*
 * Asks the caller's yes/no question in a dialog that sizes itself to the question text. The
 * constructor builds the controls and copies the four caller texts onto them. It then measures the
 * question, wrapped at s32MaxTextWidth_g, and derives the client size, label size and button
 * positions from that measurement. The designer makes yes the AcceptButton and no the
 * CancelButton, so Enter and Escape run the same two handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Yes/no question. The yes button closes with DialogResult.OK, the no button, Escape and the
    /// window frame close with DialogResult.Cancel. All texts come from the caller.
    /// </summary>
    public class GarririxDecision : System.Windows.Forms.Form
    {
        /// <summary>
        /// Widest text area in pixels before the question wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 560;

        public GarririxDecision(string question_i, string caption_i, string yesText_i, string noText_i)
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
            lblQuestion.Text = question_i;
            YesButton.Text = yesText_i;
            NoButton.Text = noText_i;

            // The dialog is sized to the question; the buttons stay side by side in the middle.
            Size textSize_l = TextRenderer.MeasureText(question_i ?? "", lblQuestion.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            // The width leaves 30 pixels of margin and never drops below 260. Example: a question
            // measured at 200 by 26 gives width 260 and, with the 23-pixel buttons, height 26 + 12
            // + 20 + 23 + 12 = 93.
            int s32Width_l = Math.Max(textSize_l.Width + 30, 260);
            int s32Height_l = textSize_l.Height + 12 + 20 + YesButton.Height + 12;
            // ClientSize is set before the label and buttons because resizing moves the
            // bottom-anchored buttons and stretches the anchored label; the explicit values below
            // override that. In the example the yes button lands at (52, 58) and no at (133, 58),
            // 3 pixels either side of the centre.
            this.ClientSize = new Size(s32Width_l, s32Height_l);
            lblQuestion.Size = new Size(s32Width_l - 24, textSize_l.Height + 6);
            YesButton.Location = new Point(s32Width_l / 2 - YesButton.Width - 3, s32Height_l - YesButton.Height - 12);
            NoButton.Location = new Point(s32Width_l / 2 + 3, s32Height_l - NoButton.Height - 12);
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void NoButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblQuestion = new System.Windows.Forms.Label();
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuestion.Location = new System.Drawing.Point(12, 12);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(236, 40);
            this.lblQuestion.TabIndex = 2;
            this.lblQuestion.Text = "lblQuestion";
            this.lblQuestion.UseMnemonic = false;
            // 
            // YesButton
            // 
            this.YesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.YesButton.Location = new System.Drawing.Point(52, 64);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(75, 23);
            this.YesButton.TabIndex = 0;
            this.YesButton.Text = "Ja";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            this.NoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.NoButton.Location = new System.Drawing.Point(133, 64);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(75, 23);
            this.NoButton.TabIndex = 1;
            this.NoButton.Text = "Nein";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // GarririxDecision
            // 
            this.AcceptButton = this.YesButton;
            this.CancelButton = this.NoButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 99);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.lblQuestion);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxDecision";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarririxDecision";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.Button YesButton;
        private System.Windows.Forms.Button NoButton;
    }
}

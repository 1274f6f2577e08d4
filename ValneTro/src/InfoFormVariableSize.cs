/*
 * Builds a message window whose size follows its text. The constructor measures the text and sizes
 * the label to it. It then clamps the scrolling panel that holds the label to the primary screen's
 * working area, derives the window size from the panel and pins the button to the bottom-right
 * corner. The button closes the window with DialogResult.OK, and so do Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Information window that sizes itself to its text (long warnings with their own line
    /// breaks): icon, text and one button that closes it with DialogResult.OK. Never larger than
    /// the screen's working area; a text that does not fit scrolls.
    /// </summary>
    public class InfoFormVariableSize : System.Windows.Forms.Form
    {
        /// <summary>
        /// Widest text area in pixels before a line wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 800;

        public InfoFormVariableSize(string text_i, string caption_i, string buttonText_i, Icon icon_i)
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
            lblText.Text = text_i;
            OK_Button.Text = buttonText_i;
            if (icon_i != null)
            {
                IconPictureBox.Image = icon_i.ToBitmap();
            }

            // The label gets the size of its text; the text panel scrolls when the window would
            // otherwise leave the screen.
            Size textSize_l = TextRenderer.MeasureText(text_i ?? "", lblText.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            // Measuring with WordBreak and an 800-pixel limit wraps longer lines while the height
            // grows freely. NoPrefix matches UseMnemonic = false, so '&' is measured exactly as it
            // is drawn.
            lblText.Size = new Size(textSize_l.Width + 6, textSize_l.Height + 6);

            Rectangle screen_l = Screen.PrimaryScreen.WorkingArea;
            // The width adds room for the vertical scrollbar and is capped at the working width
            // minus 120; the height is capped at the working height minus 140. Example: a
            // 1920x1040 area and an 806x2000 label with a 17-pixel scrollbar give a panel of 823
            // by 900.
            int s32PanelWidth_l = Math.Min(lblText.Width + SystemInformation.VerticalScrollBarWidth, screen_l.Width - 120);
            int s32PanelHeight_l = Math.Min(lblText.Height, screen_l.Height - 140);
            // Lower limits of 200 pixels wide and the 32-pixel icon height keep a short or empty
            // text in a usable window.
            Size panelSize_l = new Size(Math.Max(s32PanelWidth_l, 200), Math.Max(s32PanelHeight_l, IconPictureBox.Height));
            // The window size is set first, because it moves the anchored panel and button; both
            // are then placed exactly.
            this.ClientSize = new Size(TextPanel.Left + panelSize_l.Width + 12, TextPanel.Top + panelSize_l.Height + 12 + OK_Button.Height + 12);
            // Setting the size only after ClientSize keeps the anchors from stretching the panel a
            // second time.
            TextPanel.Size = panelSize_l;
            OK_Button.Location = new Point(this.ClientSize.Width - 12 - OK_Button.Width, this.ClientSize.Height - 12 - OK_Button.Height);
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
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
            this.TextPanel = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
            this.TextPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // IconPictureBox
            // 
            this.IconPictureBox.Location = new System.Drawing.Point(12, 12);
            this.IconPictureBox.Name = "IconPictureBox";
            this.IconPictureBox.Size = new System.Drawing.Size(32, 32);
            this.IconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.IconPictureBox.TabIndex = 2;
            this.IconPictureBox.TabStop = false;
            // 
            // TextPanel
            // 
            this.TextPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextPanel.AutoScroll = true;
            this.TextPanel.Controls.Add(this.lblText);
            this.TextPanel.Location = new System.Drawing.Point(56, 12);
            this.TextPanel.Name = "TextPanel";
            this.TextPanel.Size = new System.Drawing.Size(312, 60);
            this.TextPanel.TabIndex = 1;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(300, 60);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "lblText";
            this.lblText.UseMnemonic = false;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(293, 84);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // InfoFormVariableSize
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 119);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.TextPanel);
            this.Controls.Add(this.IconPictureBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoFormVariableSize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InfoFormVariableSize";
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
            this.TextPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox IconPictureBox;
        private System.Windows.Forms.Panel TextPanel;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button OK_Button;
    }
}

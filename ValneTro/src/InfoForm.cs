/*
 * Shows a fixed-size message window whose caption, text, button label and optional icon all come
 * from the constructor. The single button sets DialogResult.OK and closes the window. Because that
 * button is both AcceptButton and CancelButton, Enter and Escape end the dialog the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Fixed-size information window (the "Info" dialog): icon, text and one button that closes
    /// it with DialogResult.OK. With bTopMost_i true it stays above all other windows.
    /// </summary>
    public class InfoForm : System.Windows.Forms.Form
    {
        public InfoForm(string text_i, string caption_i, string buttonText_i, Icon icon_i, bool bTopMost_i)
        {
            InitializeComponent();
            // The window icon comes from a resource, and any failure while loading it is swallowed
            // so the dialog still opens.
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
            // With a null icon the picture box stays empty, and the text still starts at x = 56.
            if (icon_i != null)
            {
                IconPictureBox.Image = icon_i.ToBitmap();
            }
            this.TopMost = bTopMost_i;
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
            this.lblText = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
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
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblText.Location = new System.Drawing.Point(56, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(312, 226);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "lblText";
            this.lblText.UseMnemonic = false;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(293, 245);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // InfoForm
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 280);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.IconPictureBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox IconPictureBox;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button OK_Button;
    }
}

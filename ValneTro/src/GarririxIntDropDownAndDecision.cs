/*
 * Builds a device-selection dialog from an array of bus addresses and a configuration string. Each
 * address becomes one list line: the address padded to 8 characters, then up to 19 characters cut
 * from that address's 20-character slot of the string. The constructor fills the list, preselects
 * the first line, then places the label, list and buttons below the measured text. Only the OK
 * handler copies the selection into the public field, and the list keeps the array's order, so
 * callers should read that index only after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Lets the user pick one device of the bus configuration. comboBox1 lists one line
    /// "address    serial number" per entry of busAddresses_i; OK closes with DialogResult.OK and
    /// s32AusWahlCombobox holds the index of the chosen entry in busAddresses_i. Cancel, Escape and
    /// the window frame close with DialogResult.Cancel.
    /// </summary>
    public class GarririxIntDropDownAndDecision : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index of the chosen entry in the address array passed to the constructor.
        /// </summary>
        public int s32AusWahlCombobox = 0;

        /// <summary>
        /// Bytes per address slot in the bus configuration; the serial number fills the first 19.
        /// </summary>
        private const int s32SlotLength_g = 20;
        /// <summary>
        /// Substring takes at most these 19 characters, so the last character of each 20-character
        /// slot is never shown.
        /// </summary>
        private const int s32SerialLength_g = 19;

        /// <summary>
        /// Widest text area in pixels before the text wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 560;

        public GarririxIntDropDownAndDecision(string text_i, string caption_i, string okText_i, string cancelText_i, int[] busAddresses_ai, string busConfig_i)
        {
            // InitializeComponent must run first because it creates the controls that the
            // following lines write to.
            InitializeComponent();
            try
            {
                // If loading the icon fails, the dialog keeps the default icon and still opens.
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }

            this.Text = caption_i;
            lblText.Text = text_i;
            OK_Button.Text = okText_i;
            AbortButton.Text = cancelText_i;

            // One line per address; the serial number is the start of the address's 20-byte slot.
            if (busAddresses_ai != null)
            {
                foreach (int s32Address_l in busAddresses_ai)
                {
                    string sSerial_l = "";
                    // For example, address 3 gives start 60. A negative start, a start past the
                    // end of the string, or a null string leaves the serial empty.
                    int s32Start_l = s32Address_l * s32SlotLength_g;
                    if (busConfig_i != null && s32Start_l >= 0 && s32Start_l < busConfig_i.Length)
                    {
                        // A slot cut off by the string's end yields fewer characters. For example,
                        // with length 70 and start 60 the length is Min(19, 10) = 10.
                        sSerial_l = busConfig_i.Substring(s32Start_l, Math.Min(s32SerialLength_g, busConfig_i.Length - s32Start_l));
                    }
                    // PadRight(8) lines up the serials in the fixed-width Courier New font. For
                    // example, "12" becomes "12" plus six spaces. An address of 8 or more digits
                    // gets no padding.
                    comboBox1.Items.Add(s32Address_l.ToString().PadRight(8) + sSerial_l);
                }
            }
            // A null or empty array leaves no selection, so OK stays disabled and only cancel
            // closes the dialog.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
            OK_Button.Enabled = (comboBox1.SelectedIndex >= 0);

            // The dialog is sized to the text; list and buttons follow below it.
            Size textSize_l = TextRenderer.MeasureText(text_i ?? "", lblText.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            // The width is the text width plus 30, at least 320, and at most 560 + 30 = 590
            // because wrapping starts at 560.
            int s32Width_l = Math.Max(textSize_l.Width + 30, 320);
            lblText.Size = new Size(s32Width_l - 24, textSize_l.Height + 4);
            comboBox1.Location = new Point(12, lblText.Bottom + 6);
            comboBox1.Width = s32Width_l - 24;
            int s32ButtonTop_l = comboBox1.Bottom + 14;
            // The buttons are right-aligned: cancel sits 12 px from the right edge and OK 6 px
            // left of it. At width 320 with 75-pixel buttons this gives 233 and 152.
            AbortButton.Location = new Point(s32Width_l - 12 - AbortButton.Width, s32ButtonTop_l);
            OK_Button.Location = new Point(AbortButton.Left - 6 - OK_Button.Width, s32ButtonTop_l);
            this.ClientSize = new Size(s32Width_l, s32ButtonTop_l + OK_Button.Height + 12);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            OK_Button.Enabled = (comboBox1.SelectedIndex >= 0);
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // This guard leaves the field unchanged and the dialog open when nothing is selected.
            if (comboBox1.SelectedIndex >= 0)
            {
                s32AusWahlCombobox = comboBox1.SelectedIndex;
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            // Cancel leaves s32AusWahlCombobox at its earlier value (0 at first), so callers must
            // check DialogResult.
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
            this.lblText = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.AbortButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(296, 40);
            this.lblText.TabIndex = 3;
            this.lblText.Text = "lblText";
            this.lblText.UseMnemonic = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(296, 22);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // OK_Button
            // 
            this.OK_Button.Location = new System.Drawing.Point(152, 94);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 1;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // AbortButton
            // 
            this.AbortButton.Location = new System.Drawing.Point(233, 94);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 2;
            this.AbortButton.Text = "Abbrechen";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // GarririxIntDropDownAndDecision
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.AbortButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 129);
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblText);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxIntDropDownAndDecision";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarririxIntDropDownAndDecision";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button AbortButton;
    }
}

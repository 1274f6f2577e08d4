using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Debug dialog for order 29 (memory read, Communication.cs case 29): the user picks the µC,
    /// the memory type (for Data also the SFR number), the start address and the number of bytes.
    /// OK fills the public fields and closes with DialogResult.OK. The caller reuses the object.
    /// </summary>
    public class getMemData : Form
    {
        /// <summary>
        /// Selection byte: bit 7 = µC2, bits 4..6 = memory type (1 Data, 2 IData, 3 XData, 4 Code,
        /// 5 Scratchpad), bits 0..3 = SFR number (Data only).
        /// </summary>
        public byte u8ReturnByte = 0;

        /// <summary>
        /// Number of bytes to read (1..255, sent as one byte).
        /// </summary>
        public int s32Anzahl = 1;

        /// <summary>
        /// 16-bit start address.
        /// </summary>
        public int s32Addr = 0;

        private RadioButton uC1RadioButton;
        private RadioButton uC2RadioButton;
        private ComboBox memTypeComboBox;
        private NumericUpDown sfrNumericUpDown;
        private TextBox addrTextBox;
        private NumericUpDown anzahlNumericUpDown;
        private Button OK_Button;
        private Button cancelButton;

        public getMemData()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            uC1RadioButton = new RadioButton();
            uC2RadioButton = new RadioButton();
            memTypeComboBox = new ComboBox();
            sfrNumericUpDown = new NumericUpDown();
            addrTextBox = new TextBox();
            anzahlNumericUpDown = new NumericUpDown();
            OK_Button = new Button();
            cancelButton = new Button();
            Label memTypeLabel = new Label();
            Label sfrLabel = new Label();
            Label addrLabel = new Label();
            Label anzahlLabel = new Label();
            GroupBox uCGroupBox = new GroupBox();

            this.SuspendLayout();

            uCGroupBox.Text = "µC";
            uCGroupBox.Location = new Point(12, 8);
            uCGroupBox.Size = new Size(236, 44);
            uC1RadioButton.Text = "µC1";
            uC1RadioButton.Location = new Point(12, 16);
            uC1RadioButton.Size = new Size(80, 20);
            uC1RadioButton.Checked = true;
            uC2RadioButton.Text = "µC2";
            uC2RadioButton.Location = new Point(110, 16);
            uC2RadioButton.Size = new Size(80, 20);
            uCGroupBox.Controls.Add(uC1RadioButton);
            uCGroupBox.Controls.Add(uC2RadioButton);

            memTypeLabel.Text = "Speicher:";
            memTypeLabel.Location = new Point(12, 64);
            memTypeLabel.Size = new Size(90, 20);
            // The list index plus one is the memory type code of bits 4..6.
            memTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            memTypeComboBox.Items.AddRange(new object[] { "Data", "IData", "XData", "Code", "Scratchpad" });
            memTypeComboBox.Location = new Point(108, 61);
            memTypeComboBox.Size = new Size(140, 21);
            memTypeComboBox.SelectedIndex = 2;
            memTypeComboBox.SelectedIndexChanged += new EventHandler(memTypeComboBox_SelectedIndexChanged);

            sfrLabel.Text = "SFR:";
            sfrLabel.Location = new Point(12, 94);
            sfrLabel.Size = new Size(90, 20);
            sfrNumericUpDown.Minimum = 0;
            sfrNumericUpDown.Maximum = 15;
            sfrNumericUpDown.Location = new Point(108, 92);
            sfrNumericUpDown.Size = new Size(140, 20);
            sfrNumericUpDown.Enabled = false;

            addrLabel.Text = "Adresse (hex):";
            addrLabel.Location = new Point(12, 124);
            addrLabel.Size = new Size(90, 20);
            addrTextBox.Location = new Point(108, 121);
            addrTextBox.Size = new Size(140, 20);
            addrTextBox.MaxLength = 6;
            addrTextBox.Text = "0000";
            addrTextBox.TextChanged += new EventHandler(addrTextBox_TextChanged);

            anzahlLabel.Text = "Anzahl Bytes:";
            anzahlLabel.Location = new Point(12, 154);
            anzahlLabel.Size = new Size(90, 20);
            anzahlNumericUpDown.Minimum = 1;
            anzahlNumericUpDown.Maximum = 255;
            anzahlNumericUpDown.Value = 16;
            anzahlNumericUpDown.Location = new Point(108, 152);
            anzahlNumericUpDown.Size = new Size(140, 20);

            OK_Button.Text = "OK";
            OK_Button.Location = new Point(92, 188);
            OK_Button.Size = new Size(75, 23);
            OK_Button.Click += new EventHandler(OK_Button_Click);
            cancelButton.Text = "Abbrechen";
            cancelButton.Location = new Point(173, 188);
            cancelButton.Size = new Size(75, 23);
            cancelButton.DialogResult = DialogResult.Cancel;

            this.AcceptButton = OK_Button;
            this.CancelButton = cancelButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 223);
            this.Controls.Add(uCGroupBox);
            this.Controls.Add(memTypeLabel);
            this.Controls.Add(memTypeComboBox);
            this.Controls.Add(sfrLabel);
            this.Controls.Add(sfrNumericUpDown);
            this.Controls.Add(addrLabel);
            this.Controls.Add(addrTextBox);
            this.Controls.Add(anzahlLabel);
            this.Controls.Add(anzahlNumericUpDown);
            this.Controls.Add(OK_Button);
            this.Controls.Add(cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Speicher lesen";
            this.ResumeLayout(false);
        }

        private void memTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Data (type 1) uses the SFR number.
            sfrNumericUpDown.Enabled = (memTypeComboBox.SelectedIndex == 0);
        }

        private void addrTextBox_TextChanged(object sender, EventArgs e)
        {
            addrTextBox.BackColor = (parseAddress(addrTextBox.Text) >= 0) ? SystemColors.Window : Color.LightCoral;
        }

        /// <summary>
        /// Reads a hexadecimal address 0..FFFF, with or without "0x"; -1 if invalid.
        /// </summary>
        private static int parseAddress(string sText_i)
        {
            string sHex_l = sText_i.Trim();
            if (sHex_l.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                sHex_l = sHex_l.Substring(2);
            }
            int s32Addr_l;
            if (sHex_l.Length > 0 && int.TryParse(sHex_l, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out s32Addr_l) && s32Addr_l >= 0 && s32Addr_l <= 0xFFFF)
            {
                return s32Addr_l;
            }
            return -1;
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            int s32Addr_l = parseAddress(addrTextBox.Text);
            if (s32Addr_l < 0)
            {
                // The dialog stays open until a valid address is entered.
                addrTextBox.BackColor = Color.LightCoral;
                addrTextBox.Focus();
                return;
            }

            int s32Selection_l = ((memTypeComboBox.SelectedIndex + 1) & 0x07) << 4;
            if (memTypeComboBox.SelectedIndex == 0)
            {
                s32Selection_l |= (int)sfrNumericUpDown.Value & 0x0F;
            }
            if (uC2RadioButton.Checked)
            {
                s32Selection_l |= 0x80;
            }

            u8ReturnByte = (byte)s32Selection_l;
            s32Anzahl = (int)anzahlNumericUpDown.Value;
            s32Addr = s32Addr_l;
            this.DialogResult = DialogResult.OK;
        }
    }
}

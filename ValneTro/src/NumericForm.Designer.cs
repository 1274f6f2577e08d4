namespace ValneTro
{
    partial class NumericForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.doubleLeftButton = new System.Windows.Forms.Button();
            this.doubleRightButton = new System.Windows.Forms.Button();
            this.rightButton = new System.Windows.Forms.Button();
            this.leftButton = new System.Windows.Forms.Button();
            this.SamplesCountRTB = new CustomRichTextBox();
            this.uC1RTB = new CustomRichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.uC2RTB = new CustomRichTextBox();
            this.hexDecCombobox = new System.Windows.Forms.ComboBox();
            this.uc2RTBMehrfachscan = new CustomRichTextBox();
            this.uc1RTBMehrfachscan = new CustomRichTextBox();
            this.MehrfachscanLabel4 = new System.Windows.Forms.Label();
            this.MehrfachscanLabel3 = new System.Windows.Forms.Label();
            this.MehrfachscanLabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // doubleLeftButton
            // 
            this.doubleLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doubleLeftButton.Location = new System.Drawing.Point(12, 494);
            this.doubleLeftButton.Name = "doubleLeftButton";
            this.doubleLeftButton.Size = new System.Drawing.Size(37, 23);
            this.doubleLeftButton.TabIndex = 31;
            this.doubleLeftButton.Text = "<<";
            this.doubleLeftButton.UseVisualStyleBackColor = true;
            this.doubleLeftButton.Click += new System.EventHandler(this.doubleLeftButton_Click);
            // 
            // doubleRightButton
            // 
            this.doubleRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doubleRightButton.Location = new System.Drawing.Point(141, 494);
            this.doubleRightButton.Name = "doubleRightButton";
            this.doubleRightButton.Size = new System.Drawing.Size(37, 23);
            this.doubleRightButton.TabIndex = 30;
            this.doubleRightButton.Text = ">>";
            this.doubleRightButton.UseVisualStyleBackColor = true;
            this.doubleRightButton.Click += new System.EventHandler(this.doubleRightButton_Click);
            // 
            // rightButton
            // 
            this.rightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rightButton.Location = new System.Drawing.Point(98, 494);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(37, 23);
            this.rightButton.TabIndex = 29;
            this.rightButton.Text = "2 >";
            this.rightButton.UseVisualStyleBackColor = true;
            this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
            // 
            // leftButton
            // 
            this.leftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.leftButton.Location = new System.Drawing.Point(55, 494);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(37, 23);
            this.leftButton.TabIndex = 28;
            this.leftButton.Text = "< 1";
            this.leftButton.UseVisualStyleBackColor = true;
            this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
            // 
            // SamplesCountRTB
            // 
            this.SamplesCountRTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.SamplesCountRTB.BackColor = System.Drawing.SystemColors.Control;
            this.SamplesCountRTB.HorizontalPosition = 0;
            this.SamplesCountRTB.Location = new System.Drawing.Point(12, 29);
            this.SamplesCountRTB.Name = "SamplesCountRTB";
            this.SamplesCountRTB.ReadOnly = true;
            this.SamplesCountRTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.SamplesCountRTB.Size = new System.Drawing.Size(62, 459);
            this.SamplesCountRTB.TabIndex = 33;
            this.SamplesCountRTB.Text = "";
            this.SamplesCountRTB.VerticalPosition = 0;
            // 
            // uC1RTB
            // 
            this.uC1RTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uC1RTB.HorizontalPosition = 0;
            this.uC1RTB.Location = new System.Drawing.Point(80, 29);
            this.uC1RTB.Name = "uC1RTB";
            this.uC1RTB.ReadOnly = true;
            this.uC1RTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.uC1RTB.Size = new System.Drawing.Size(62, 459);
            this.uC1RTB.TabIndex = 32;
            this.uC1RTB.Text = "";
            this.uC1RTB.VerticalPosition = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Sample";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(77, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "uC1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "uC2";
            // 
            // uC2RTB
            // 
            this.uC2RTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uC2RTB.HorizontalPosition = 0;
            this.uC2RTB.Location = new System.Drawing.Point(139, 29);
            this.uC2RTB.Name = "uC2RTB";
            this.uC2RTB.ReadOnly = true;
            this.uC2RTB.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.uC2RTB.Size = new System.Drawing.Size(62, 459);
            this.uC2RTB.TabIndex = 36;
            this.uC2RTB.Text = "";
            this.uC2RTB.VerticalPosition = 0;
            // 
            // hexDecCombobox
            // 
            this.hexDecCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hexDecCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hexDecCombobox.FormattingEnabled = true;
            this.hexDecCombobox.Items.AddRange(new object[] {
            "hex",
            "dezimal"});
            this.hexDecCombobox.Location = new System.Drawing.Point(184, 494);
            this.hexDecCombobox.Name = "hexDecCombobox";
            this.hexDecCombobox.Size = new System.Drawing.Size(122, 21);
            this.hexDecCombobox.TabIndex = 38;
            // 
            // uc2RTBMehrfachscan
            // 
            this.uc2RTBMehrfachscan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uc2RTBMehrfachscan.HorizontalPosition = 0;
            this.uc2RTBMehrfachscan.Location = new System.Drawing.Point(362, 29);
            this.uc2RTBMehrfachscan.Name = "uc2RTBMehrfachscan";
            this.uc2RTBMehrfachscan.ReadOnly = true;
            this.uc2RTBMehrfachscan.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.uc2RTBMehrfachscan.Size = new System.Drawing.Size(62, 459);
            this.uc2RTBMehrfachscan.TabIndex = 41;
            this.uc2RTBMehrfachscan.Text = "";
            this.uc2RTBMehrfachscan.VerticalPosition = 0;
            this.uc2RTBMehrfachscan.Visible = false;
            // 
            // uc1RTBMehrfachscan
            // 
            this.uc1RTBMehrfachscan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.uc1RTBMehrfachscan.HorizontalPosition = 0;
            this.uc1RTBMehrfachscan.Location = new System.Drawing.Point(303, 29);
            this.uc1RTBMehrfachscan.Name = "uc1RTBMehrfachscan";
            this.uc1RTBMehrfachscan.ReadOnly = true;
            this.uc1RTBMehrfachscan.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.uc1RTBMehrfachscan.Size = new System.Drawing.Size(62, 459);
            this.uc1RTBMehrfachscan.TabIndex = 39;
            this.uc1RTBMehrfachscan.Text = "";
            this.uc1RTBMehrfachscan.VerticalPosition = 0;
            this.uc1RTBMehrfachscan.Visible = false;
            // 
            // MehrfachscanLabel4
            // 
            this.MehrfachscanLabel4.AutoSize = true;
            this.MehrfachscanLabel4.Location = new System.Drawing.Point(371, 13);
            this.MehrfachscanLabel4.Name = "MehrfachscanLabel4";
            this.MehrfachscanLabel4.Size = new System.Drawing.Size(26, 13);
            this.MehrfachscanLabel4.TabIndex = 44;
            this.MehrfachscanLabel4.Text = "uC2";
            this.MehrfachscanLabel4.Visible = false;
            // 
            // MehrfachscanLabel3
            // 
            this.MehrfachscanLabel3.AutoSize = true;
            this.MehrfachscanLabel3.Location = new System.Drawing.Point(312, 13);
            this.MehrfachscanLabel3.Name = "MehrfachscanLabel3";
            this.MehrfachscanLabel3.Size = new System.Drawing.Size(26, 13);
            this.MehrfachscanLabel3.TabIndex = 43;
            this.MehrfachscanLabel3.Text = "uC1";
            this.MehrfachscanLabel3.Visible = false;
            // 
            // MehrfachscanLabel1
            // 
            this.MehrfachscanLabel1.AutoSize = true;
            this.MehrfachscanLabel1.Location = new System.Drawing.Point(231, 13);
            this.MehrfachscanLabel1.Name = "MehrfachscanLabel1";
            this.MehrfachscanLabel1.Size = new System.Drawing.Size(75, 13);
            this.MehrfachscanLabel1.TabIndex = 45;
            this.MehrfachscanLabel1.Text = "Mehrfachscan";
            this.MehrfachscanLabel1.Visible = false;
            // 
            // NumericForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 529);
            this.Controls.Add(this.MehrfachscanLabel1);
            this.Controls.Add(this.MehrfachscanLabel4);
            this.Controls.Add(this.MehrfachscanLabel3);
            this.Controls.Add(this.uc2RTBMehrfachscan);
            this.Controls.Add(this.uc1RTBMehrfachscan);
            this.Controls.Add(this.hexDecCombobox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.uC2RTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SamplesCountRTB);
            this.Controls.Add(this.uC1RTB);
            this.Controls.Add(this.doubleLeftButton);
            this.Controls.Add(this.doubleRightButton);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.leftButton);
            this.KeyPreview = true;
            this.Name = "NumericForm";
            this.Text = "NumericForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button doubleLeftButton;
        private System.Windows.Forms.Button doubleRightButton;
        private System.Windows.Forms.Button rightButton;
        private System.Windows.Forms.Button leftButton;
        private CustomRichTextBox SamplesCountRTB;
        private CustomRichTextBox uC1RTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CustomRichTextBox uC2RTB;
        private System.Windows.Forms.ComboBox hexDecCombobox;
        private CustomRichTextBox uc2RTBMehrfachscan;
        private CustomRichTextBox uc1RTBMehrfachscan;
        private System.Windows.Forms.Label MehrfachscanLabel4;
        private System.Windows.Forms.Label MehrfachscanLabel3;
        private System.Windows.Forms.Label MehrfachscanLabel1;
    }
}

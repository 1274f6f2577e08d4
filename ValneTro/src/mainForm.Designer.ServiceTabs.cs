namespace ValneTro
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem8.Text = "4";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem14.Text = "5";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem15.Text = "6";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem16.Text = "7";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem17.Text = "8";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem18.Text = "9";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem19.Text = "10";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem20.Text = "11";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
            // 
            // GET_SAMPLES_SAME_CYCLE_BUTTON
            // 
            this.GET_SAMPLES_SAME_CYCLE_BUTTON.Name = "GET_SAMPLES_SAME_CYCLE_BUTTON";
            this.GET_SAMPLES_SAME_CYCLE_BUTTON.Size = new System.Drawing.Size(158, 20);
            this.GET_SAMPLES_SAME_CYCLE_BUTTON.Text = "GET_SAMPLES_SAME_CYC";
            this.GET_SAMPLES_SAME_CYCLE_BUTTON.Visible = false;
            this.GET_SAMPLES_SAME_CYCLE_BUTTON.Click += new System.EventHandler(this.gETSAMPLESSAMECYCToolStripMenuItem_Click);
            // 
            // messagesToolStripMenuItem
            // 
            this.messagesToolStripMenuItem.Name = "messagesToolStripMenuItem";
            this.messagesToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.messagesToolStripMenuItem.Text = "MESSAGES";
            this.messagesToolStripMenuItem.Visible = false;
            this.messagesToolStripMenuItem.Click += new System.EventHandler(this.messagesToolStripMenuItem_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(135, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "ein Bereich";
            // 
            // Debug_USB
            // 
            this.Debug_USB.BackColor = System.Drawing.SystemColors.Control;
            this.Debug_USB.Controls.Add(this.AddressPanel);
            this.Debug_USB.Controls.Add(this.clearReceivedDataButton);
            this.Debug_USB.Controls.Add(this.receivedDataRichTextBox);
            this.Debug_USB.Controls.Add(this.SendButton);
            this.Debug_USB.Controls.Add(this.RequestPanel);
            this.Debug_USB.Location = new System.Drawing.Point(4, 25);
            this.Debug_USB.Name = "Debug_USB";
            this.Debug_USB.Size = new System.Drawing.Size(993, 587);
            this.Debug_USB.TabIndex = 11;
            this.Debug_USB.Text = "Debug_USB";
            // 
            // AddressPanel
            // 
            this.AddressPanel.Controls.Add(this.radioButton33);
            this.AddressPanel.Controls.Add(this.radioButton34);
            this.AddressPanel.Controls.Add(this.radioButton35);
            this.AddressPanel.Controls.Add(this.radioButton30);
            this.AddressPanel.Controls.Add(this.radioButton31);
            this.AddressPanel.Controls.Add(this.radioButton32);
            this.AddressPanel.Controls.Add(this.radioButton9);
            this.AddressPanel.Controls.Add(this.radioButton28);
            this.AddressPanel.Controls.Add(this.radioButton29);
            this.AddressPanel.Controls.Add(this.Addr_03_RadioButton);
            this.AddressPanel.Controls.Add(this.Addr_02_RadioButton);
            this.AddressPanel.Controls.Add(this.Addr_01_RadioButton);
            this.AddressPanel.Controls.Add(this.Addr_00_RadioButton);
            this.AddressPanel.Controls.Add(this.Addr_FF_RadioButton);
            this.AddressPanel.Controls.Add(this.Addr_Broadcast_RadioButton);
            this.AddressPanel.Controls.Add(this.Addr_Ignore_RadioButton);
            this.AddressPanel.Location = new System.Drawing.Point(664, 30);
            this.AddressPanel.Name = "AddressPanel";
            this.AddressPanel.Size = new System.Drawing.Size(182, 162);
            this.AddressPanel.TabIndex = 20;
            // 
            // radioButton33
            // 
            this.radioButton33.AutoSize = true;
            this.radioButton33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton33.Location = new System.Drawing.Point(123, 141);
            this.radioButton33.Name = "radioButton33";
            this.radioButton33.Size = new System.Drawing.Size(37, 17);
            this.radioButton33.TabIndex = 15;
            this.radioButton33.Tag = "12";
            this.radioButton33.Text = "12";
            this.radioButton33.UseVisualStyleBackColor = true;
            // 
            // radioButton34
            // 
            this.radioButton34.AutoSize = true;
            this.radioButton34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton34.Location = new System.Drawing.Point(123, 118);
            this.radioButton34.Name = "radioButton34";
            this.radioButton34.Size = new System.Drawing.Size(37, 17);
            this.radioButton34.TabIndex = 14;
            this.radioButton34.Tag = "11";
            this.radioButton34.Text = "11";
            this.radioButton34.UseVisualStyleBackColor = true;
            // 
            // radioButton35
            // 
            this.radioButton35.AutoSize = true;
            this.radioButton35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton35.Location = new System.Drawing.Point(123, 95);
            this.radioButton35.Name = "radioButton35";
            this.radioButton35.Size = new System.Drawing.Size(37, 17);
            this.radioButton35.TabIndex = 13;
            this.radioButton35.Tag = "10";
            this.radioButton35.Text = "10";
            this.radioButton35.UseVisualStyleBackColor = true;
            // 
            // radioButton30
            // 
            this.radioButton30.AutoSize = true;
            this.radioButton30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton30.Location = new System.Drawing.Point(86, 141);
            this.radioButton30.Name = "radioButton30";
            this.radioButton30.Size = new System.Drawing.Size(31, 17);
            this.radioButton30.TabIndex = 12;
            this.radioButton30.Tag = "9";
            this.radioButton30.Text = "9";
            this.radioButton30.UseVisualStyleBackColor = true;
            // 
            // radioButton31
            // 
            this.radioButton31.AutoSize = true;
            this.radioButton31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton31.Location = new System.Drawing.Point(86, 118);
            this.radioButton31.Name = "radioButton31";
            this.radioButton31.Size = new System.Drawing.Size(31, 17);
            this.radioButton31.TabIndex = 11;
            this.radioButton31.Tag = "8";
            this.radioButton31.Text = "8";
            this.radioButton31.UseVisualStyleBackColor = true;
            // 
            // radioButton32
            // 
            this.radioButton32.AutoSize = true;
            this.radioButton32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton32.Location = new System.Drawing.Point(86, 95);
            this.radioButton32.Name = "radioButton32";
            this.radioButton32.Size = new System.Drawing.Size(31, 17);
            this.radioButton32.TabIndex = 10;
            this.radioButton32.Tag = "7";
            this.radioButton32.Text = "7";
            this.radioButton32.UseVisualStyleBackColor = true;
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton9.Location = new System.Drawing.Point(49, 141);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(31, 17);
            this.radioButton9.TabIndex = 9;
            this.radioButton9.Tag = "6";
            this.radioButton9.Text = "6";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton28
            // 
            this.radioButton28.AutoSize = true;
            this.radioButton28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton28.Location = new System.Drawing.Point(49, 118);
            this.radioButton28.Name = "radioButton28";
            this.radioButton28.Size = new System.Drawing.Size(31, 17);
            this.radioButton28.TabIndex = 8;
            this.radioButton28.Tag = "5";
            this.radioButton28.Text = "5";
            this.radioButton28.UseVisualStyleBackColor = true;
            // 
            // radioButton29
            // 
            this.radioButton29.AutoSize = true;
            this.radioButton29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton29.Location = new System.Drawing.Point(49, 95);
            this.radioButton29.Name = "radioButton29";
            this.radioButton29.Size = new System.Drawing.Size(31, 17);
            this.radioButton29.TabIndex = 7;
            this.radioButton29.Tag = "4";
            this.radioButton29.Text = "4";
            this.radioButton29.UseVisualStyleBackColor = true;
            // 
            // Addr_03_RadioButton
            // 
            this.Addr_03_RadioButton.AutoSize = true;
            this.Addr_03_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_03_RadioButton.Location = new System.Drawing.Point(12, 141);
            this.Addr_03_RadioButton.Name = "Addr_03_RadioButton";
            this.Addr_03_RadioButton.Size = new System.Drawing.Size(31, 17);
            this.Addr_03_RadioButton.TabIndex = 6;
            this.Addr_03_RadioButton.Tag = "3";
            this.Addr_03_RadioButton.Text = "3";
            this.Addr_03_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Addr_02_RadioButton
            // 
            this.Addr_02_RadioButton.AutoSize = true;
            this.Addr_02_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_02_RadioButton.Location = new System.Drawing.Point(12, 118);
            this.Addr_02_RadioButton.Name = "Addr_02_RadioButton";
            this.Addr_02_RadioButton.Size = new System.Drawing.Size(31, 17);
            this.Addr_02_RadioButton.TabIndex = 5;
            this.Addr_02_RadioButton.Tag = "2";
            this.Addr_02_RadioButton.Text = "2";
            this.Addr_02_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Addr_01_RadioButton
            // 
            this.Addr_01_RadioButton.AutoSize = true;
            this.Addr_01_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_01_RadioButton.Location = new System.Drawing.Point(12, 95);
            this.Addr_01_RadioButton.Name = "Addr_01_RadioButton";
            this.Addr_01_RadioButton.Size = new System.Drawing.Size(31, 17);
            this.Addr_01_RadioButton.TabIndex = 4;
            this.Addr_01_RadioButton.Tag = "1";
            this.Addr_01_RadioButton.Text = "1";
            this.Addr_01_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Addr_00_RadioButton
            // 
            this.Addr_00_RadioButton.AutoSize = true;
            this.Addr_00_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_00_RadioButton.Location = new System.Drawing.Point(12, 72);
            this.Addr_00_RadioButton.Name = "Addr_00_RadioButton";
            this.Addr_00_RadioButton.Size = new System.Drawing.Size(86, 17);
            this.Addr_00_RadioButton.TabIndex = 3;
            this.Addr_00_RadioButton.Tag = "0";
            this.Addr_00_RadioButton.Text = "0x00  Master";
            this.Addr_00_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Addr_FF_RadioButton
            // 
            this.Addr_FF_RadioButton.AutoSize = true;
            this.Addr_FF_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_FF_RadioButton.Location = new System.Drawing.Point(12, 49);
            this.Addr_FF_RadioButton.Name = "Addr_FF_RadioButton";
            this.Addr_FF_RadioButton.Size = new System.Drawing.Size(148, 17);
            this.Addr_FF_RadioButton.TabIndex = 2;
            this.Addr_FF_RadioButton.Tag = "255";
            this.Addr_FF_RadioButton.Text = "0xFF  nur für Testzwecke!";
            this.Addr_FF_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Addr_Broadcast_RadioButton
            // 
            this.Addr_Broadcast_RadioButton.AutoSize = true;
            this.Addr_Broadcast_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_Broadcast_RadioButton.Location = new System.Drawing.Point(12, 26);
            this.Addr_Broadcast_RadioButton.Name = "Addr_Broadcast_RadioButton";
            this.Addr_Broadcast_RadioButton.Size = new System.Drawing.Size(102, 17);
            this.Addr_Broadcast_RadioButton.TabIndex = 1;
            this.Addr_Broadcast_RadioButton.Tag = "143";
            this.Addr_Broadcast_RadioButton.Text = "0x8F  Broadcast";
            this.Addr_Broadcast_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Addr_Ignore_RadioButton
            // 
            this.Addr_Ignore_RadioButton.AutoSize = true;
            this.Addr_Ignore_RadioButton.Checked = true;
            this.Addr_Ignore_RadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Addr_Ignore_RadioButton.Location = new System.Drawing.Point(12, 3);
            this.Addr_Ignore_RadioButton.Name = "Addr_Ignore_RadioButton";
            this.Addr_Ignore_RadioButton.Size = new System.Drawing.Size(111, 17);
            this.Addr_Ignore_RadioButton.TabIndex = 0;
            this.Addr_Ignore_RadioButton.TabStop = true;
            this.Addr_Ignore_RadioButton.Tag = "223";
            this.Addr_Ignore_RadioButton.Text = "0xDF  Ignore-Addr";
            this.Addr_Ignore_RadioButton.UseVisualStyleBackColor = true;
            // 
            // clearReceivedDataButton
            // 
            this.clearReceivedDataButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.clearReceivedDataButton.Location = new System.Drawing.Point(710, 228);
            this.clearReceivedDataButton.Name = "clearReceivedDataButton";
            this.clearReceivedDataButton.Size = new System.Drawing.Size(141, 24);
            this.clearReceivedDataButton.TabIndex = 19;
            this.clearReceivedDataButton.Text = "Clear Data!";
            this.clearReceivedDataButton.UseVisualStyleBackColor = true;
            this.clearReceivedDataButton.Click += new System.EventHandler(this.clearReceivedDataButton_Click);
            // 
            // receivedDataRichTextBox
            // 
            this.receivedDataRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.receivedDataRichTextBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.receivedDataRichTextBox.Location = new System.Drawing.Point(84, 258);
            this.receivedDataRichTextBox.Name = "receivedDataRichTextBox";
            this.receivedDataRichTextBox.Size = new System.Drawing.Size(762, 287);
            this.receivedDataRichTextBox.TabIndex = 18;
            this.receivedDataRichTextBox.Text = "";
            // 
            // SendButton
            // 
            this.SendButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SendButton.Location = new System.Drawing.Point(710, 198);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(141, 24);
            this.SendButton.TabIndex = 17;
            this.SendButton.Text = "Send Request!";
            this.SendButton.UseVisualStyleBackColor = true;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // RequestPanel
            // 
            this.RequestPanel.Controls.Add(this.radioButton36);
            this.RequestPanel.Controls.Add(this.radioButton6);
            this.RequestPanel.Controls.Add(this.radioButton27);
            this.RequestPanel.Controls.Add(this.radioButton4);
            this.RequestPanel.Controls.Add(this.radioButton5);
            this.RequestPanel.Controls.Add(this.radioButton3);
            this.RequestPanel.Controls.Add(this.radioButton25);
            this.RequestPanel.Controls.Add(this.radioButton24);
            this.RequestPanel.Controls.Add(this.radioButton2);
            this.RequestPanel.Controls.Add(this.radioButton23);
            this.RequestPanel.Controls.Add(this.radioButton1);
            this.RequestPanel.Controls.Add(this.radioButton22);
            this.RequestPanel.Controls.Add(this.radioButton17);
            this.RequestPanel.Controls.Add(this.radioButton21);
            this.RequestPanel.Controls.Add(this.radioButton19);
            this.RequestPanel.Controls.Add(this.radioButton18);
            this.RequestPanel.Controls.Add(this.radioButton16);
            this.RequestPanel.Controls.Add(this.radioButton15);
            this.RequestPanel.Controls.Add(this.radioButton14);
            this.RequestPanel.Controls.Add(this.radioButton13);
            this.RequestPanel.Controls.Add(this.radioButton12);
            this.RequestPanel.Controls.Add(this.radioButton11);
            this.RequestPanel.Controls.Add(this.radioButton10);
            this.RequestPanel.Controls.Add(this.radioButton8);
            this.RequestPanel.Controls.Add(this.radioButton7);
            this.RequestPanel.Location = new System.Drawing.Point(84, 33);
            this.RequestPanel.Name = "RequestPanel";
            this.RequestPanel.Size = new System.Drawing.Size(557, 189);
            this.RequestPanel.TabIndex = 21;
            this.RequestPanel.TabStop = true;
            // 
            // radioButton36
            // 
            this.radioButton36.AutoSize = true;
            this.radioButton36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton36.Location = new System.Drawing.Point(392, 49);
            this.radioButton36.Name = "radioButton36";
            this.radioButton36.Size = new System.Drawing.Size(113, 17);
            this.radioButton36.TabIndex = 29;
            this.radioButton36.TabStop = true;
            this.radioButton36.Tag = "29";
            this.radioButton36.Text = "GET_MEM_DATA";
            this.radioButton36.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton6.Location = new System.Drawing.Point(6, 118);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(61, 17);
            this.radioButton6.TabIndex = 8;
            this.radioButton6.TabStop = true;
            this.radioButton6.Tag = "8";
            this.radioButton6.Text = "RESET";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton27
            // 
            this.radioButton27.AutoSize = true;
            this.radioButton27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton27.Location = new System.Drawing.Point(392, 26);
            this.radioButton27.Name = "radioButton27";
            this.radioButton27.Size = new System.Drawing.Size(126, 17);
            this.radioButton27.TabIndex = 28;
            this.radioButton27.TabStop = true;
            this.radioButton27.Tag = "28";
            this.radioButton27.Text = "RESET_BUS_ADDR";
            this.radioButton27.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton4.Location = new System.Drawing.Point(6, 95);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(128, 17);
            this.radioButton4.TabIndex = 7;
            this.radioButton4.TabStop = true;
            this.radioButton4.Tag = "7";
            this.radioButton4.Text = "GET_ERROR_CODE";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton5.Location = new System.Drawing.Point(6, 49);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(126, 17);
            this.radioButton5.TabIndex = 3;
            this.radioButton5.TabStop = true;
            this.radioButton5.Tag = "3";
            this.radioButton5.Text = "SET_PARAMETERS";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton3.Location = new System.Drawing.Point(6, 72);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(96, 17);
            this.radioButton3.TabIndex = 6;
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "6";
            this.radioButton3.Text = "GET_STATUS";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton25
            // 
            this.radioButton25.AutoSize = true;
            this.radioButton25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton25.Location = new System.Drawing.Point(392, 3);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(96, 17);
            this.radioButton25.TabIndex = 27;
            this.radioButton25.TabStop = true;
            this.radioButton25.Tag = "27";
            this.radioButton25.Text = "GET_RESULT";
            this.radioButton25.UseVisualStyleBackColor = true;
            // 
            // radioButton24
            // 
            this.radioButton24.AutoSize = true;
            this.radioButton24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton24.Location = new System.Drawing.Point(265, 141);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(120, 17);
            this.radioButton24.TabIndex = 25;
            this.radioButton24.TabStop = true;
            this.radioButton24.Tag = "25";
            this.radioButton24.Text = "SET_BUS_CONFIG";
            this.radioButton24.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton2.Location = new System.Drawing.Point(6, 26);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(127, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Tag = "2";
            this.radioButton2.Text = "GET_PARAMETERS";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton23
            // 
            this.radioButton23.AutoSize = true;
            this.radioButton23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton23.Location = new System.Drawing.Point(265, 118);
            this.radioButton23.Name = "radioButton23";
            this.radioButton23.Size = new System.Drawing.Size(121, 17);
            this.radioButton23.TabIndex = 24;
            this.radioButton23.TabStop = true;
            this.radioButton23.Tag = "24";
            this.radioButton23.Text = "GET_BUS_CONFIG";
            this.radioButton23.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton1.Location = new System.Drawing.Point(6, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(124, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "1";
            this.radioButton1.Text = "GET_FW_VERSION";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton22
            // 
            this.radioButton22.AutoSize = true;
            this.radioButton22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton22.Location = new System.Drawing.Point(265, 95);
            this.radioButton22.Name = "radioButton22";
            this.radioButton22.Size = new System.Drawing.Size(136, 17);
            this.radioButton22.TabIndex = 23;
            this.radioButton22.TabStop = true;
            this.radioButton22.Tag = "23";
            this.radioButton22.Text = "GET_MUSBUS_ADDR";
            this.radioButton22.UseVisualStyleBackColor = true;
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton17.Location = new System.Drawing.Point(264, 49);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(122, 17);
            this.radioButton17.TabIndex = 21;
            this.radioButton17.TabStop = true;
            this.radioButton17.Tag = "21";
            this.radioButton17.Text = "GET_PASSWORD2";
            this.radioButton17.UseVisualStyleBackColor = true;
            // 
            // radioButton21
            // 
            this.radioButton21.AutoSize = true;
            this.radioButton21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton21.Location = new System.Drawing.Point(264, 72);
            this.radioButton21.Name = "radioButton21";
            this.radioButton21.Size = new System.Drawing.Size(121, 17);
            this.radioButton21.TabIndex = 22;
            this.radioButton21.TabStop = true;
            this.radioButton21.Tag = "22";
            this.radioButton21.Text = "SET_PASSWORD2";
            this.radioButton21.UseVisualStyleBackColor = true;
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton19.Location = new System.Drawing.Point(264, 3);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(122, 17);
            this.radioButton19.TabIndex = 19;
            this.radioButton19.TabStop = true;
            this.radioButton19.Tag = "19";
            this.radioButton19.Text = "GET_PASSWORD1";
            this.radioButton19.UseVisualStyleBackColor = true;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton18.Location = new System.Drawing.Point(264, 26);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(121, 17);
            this.radioButton18.TabIndex = 20;
            this.radioButton18.TabStop = true;
            this.radioButton18.Tag = "20";
            this.radioButton18.Text = "SET_PASSWORD1";
            this.radioButton18.UseVisualStyleBackColor = true;
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton16.Location = new System.Drawing.Point(136, 141);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(68, 17);
            this.radioButton16.TabIndex = 17;
            this.radioButton16.TabStop = true;
            this.radioButton16.Tag = "17";
            this.radioButton16.Text = "GET_SN";
            this.radioButton16.UseVisualStyleBackColor = true;
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton15.Location = new System.Drawing.Point(136, 118);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(111, 17);
            this.radioButton15.TabIndex = 16;
            this.radioButton15.TabStop = true;
            this.radioButton15.Tag = "16";
            this.radioButton15.Text = "EXIT_CHECK_SA";
            this.radioButton15.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton14.Location = new System.Drawing.Point(136, 95);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(109, 17);
            this.radioButton14.TabIndex = 15;
            this.radioButton14.TabStop = true;
            this.radioButton14.Tag = "15";
            this.radioButton14.Text = "SELECT_W2_SA";
            this.radioButton14.UseVisualStyleBackColor = true;
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton13.Location = new System.Drawing.Point(136, 72);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(109, 17);
            this.radioButton13.TabIndex = 14;
            this.radioButton13.TabStop = true;
            this.radioButton13.Tag = "14";
            this.radioButton13.Text = "SELECT_W1_SA";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton12.Location = new System.Drawing.Point(136, 49);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(123, 17);
            this.radioButton12.TabIndex = 13;
            this.radioButton12.TabStop = true;
            this.radioButton12.Tag = "13";
            this.radioButton12.Text = "START_CHECK_SA";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton11.Location = new System.Drawing.Point(136, 26);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(86, 17);
            this.radioButton11.TabIndex = 12;
            this.radioButton11.TabStop = true;
            this.radioButton11.Tag = "12";
            this.radioButton11.Text = "INIT_SLAVE";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton10.Location = new System.Drawing.Point(136, 3);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(97, 17);
            this.radioButton10.TabIndex = 11;
            this.radioButton10.TabStop = true;
            this.radioButton10.Tag = "11";
            this.radioButton10.Text = "INIT_MASTER";
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton8.Location = new System.Drawing.Point(6, 164);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(108, 17);
            this.radioButton8.TabIndex = 10;
            this.radioButton8.TabStop = true;
            this.radioButton8.Tag = "10";
            this.radioButton8.Text = "EXIT_TEACH_IN";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton7.Location = new System.Drawing.Point(6, 141);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(120, 17);
            this.radioButton7.TabIndex = 9;
            this.radioButton7.TabStop = true;
            this.radioButton7.Tag = "9";
            this.radioButton7.Text = "START_TEACH_IN";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // SystemTestTab
            // 
            this.SystemTestTab.BackColor = System.Drawing.SystemColors.Control;
            this.SystemTestTab.Controls.Add(this.AutomVerstButton);
            this.SystemTestTab.Controls.Add(this.AutomIntensButton);
            this.SystemTestTab.Controls.Add(this.SystemTestLeseAlarmButton);
            this.SystemTestTab.Controls.Add(this.SystemTestTeachInButton);
            this.SystemTestTab.Controls.Add(this.ReadErrorCodesButton);
            this.SystemTestTab.Controls.Add(this.richTextBoxPrintFresAndOther);
            this.SystemTestTab.Controls.Add(this.LeseWandlerWerteButton);
            this.SystemTestTab.Location = new System.Drawing.Point(4, 25);
            this.SystemTestTab.Name = "SystemTestTab";
            this.SystemTestTab.Size = new System.Drawing.Size(993, 587);
            this.SystemTestTab.TabIndex = 9;
            this.SystemTestTab.Text = "Systemtest";
            // 
            // AutomVerstButton
            // 
            this.AutomVerstButton.Location = new System.Drawing.Point(682, 43);
            this.AutomVerstButton.Name = "AutomVerstButton";
            this.AutomVerstButton.Size = new System.Drawing.Size(77, 49);
            this.AutomVerstButton.TabIndex = 13;
            this.AutomVerstButton.Text = "autom. Verstärkung";
            this.AutomVerstButton.UseVisualStyleBackColor = true;
            this.AutomVerstButton.Click += new System.EventHandler(this.AutomVerstButton_Click);
            // 
            // AutomIntensButton
            // 
            this.AutomIntensButton.Location = new System.Drawing.Point(599, 43);
            this.AutomIntensButton.Name = "AutomIntensButton";
            this.AutomIntensButton.Size = new System.Drawing.Size(77, 49);
            this.AutomIntensButton.TabIndex = 12;
            this.AutomIntensButton.Text = "autom. Intensität";
            this.AutomIntensButton.UseVisualStyleBackColor = true;
            this.AutomIntensButton.Click += new System.EventHandler(this.AutomIntensButton_Click);
            // 
            // SystemTestLeseAlarmButton
            // 
            this.SystemTestLeseAlarmButton.Location = new System.Drawing.Point(477, 43);
            this.SystemTestLeseAlarmButton.Name = "SystemTestLeseAlarmButton";
            this.SystemTestLeseAlarmButton.Size = new System.Drawing.Size(116, 49);
            this.SystemTestLeseAlarmButton.TabIndex = 10;
            this.SystemTestLeseAlarmButton.Text = "Alarme lesen";
            this.SystemTestLeseAlarmButton.UseVisualStyleBackColor = true;
            this.SystemTestLeseAlarmButton.Click += new System.EventHandler(this.SystemTestLeseAlarmButton_Click);
            // 
            // SystemTestTeachInButton
            // 
            this.SystemTestTeachInButton.Location = new System.Drawing.Point(355, 43);
            this.SystemTestTeachInButton.Name = "SystemTestTeachInButton";
            this.SystemTestTeachInButton.Size = new System.Drawing.Size(116, 49);
            this.SystemTestTeachInButton.TabIndex = 9;
            this.SystemTestTeachInButton.Text = "TeachIn";
            this.SystemTestTeachInButton.UseVisualStyleBackColor = true;
            this.SystemTestTeachInButton.Click += new System.EventHandler(this.SystemTestTeachInButton_Click);
            // 
            // ReadErrorCodesButton
            // 
            this.ReadErrorCodesButton.Location = new System.Drawing.Point(226, 43);
            this.ReadErrorCodesButton.Name = "ReadErrorCodesButton";
            this.ReadErrorCodesButton.Size = new System.Drawing.Size(123, 49);
            this.ReadErrorCodesButton.TabIndex = 6;
            this.ReadErrorCodesButton.Text = "Fehlercodes lesen";
            this.ReadErrorCodesButton.UseVisualStyleBackColor = true;
            this.ReadErrorCodesButton.Click += new System.EventHandler(this.ReadErrorCodesButton_Click);
            // 
            // richTextBoxPrintFresAndOther
            // 
            this.richTextBoxPrintFresAndOther.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxPrintFresAndOther.HorizontalPosition = 0;
            this.richTextBoxPrintFresAndOther.Location = new System.Drawing.Point(97, 114);
            this.richTextBoxPrintFresAndOther.Name = "richTextBoxPrintFresAndOther";
            this.richTextBoxPrintFresAndOther.Size = new System.Drawing.Size(740, 373);
            this.richTextBoxPrintFresAndOther.TabIndex = 4;
            this.richTextBoxPrintFresAndOther.Text = "";
            this.richTextBoxPrintFresAndOther.VerticalPosition = 0;
            // 
            // LeseWandlerWerteButton
            // 
            this.LeseWandlerWerteButton.Location = new System.Drawing.Point(97, 43);
            this.LeseWandlerWerteButton.Name = "LeseWandlerWerteButton";
            this.LeseWandlerWerteButton.Size = new System.Drawing.Size(123, 49);
            this.LeseWandlerWerteButton.TabIndex = 1;
            this.LeseWandlerWerteButton.Text = "Wandlerwerte lesen";
            this.LeseWandlerWerteButton.UseVisualStyleBackColor = true;
            this.LeseWandlerWerteButton.Click += new System.EventHandler(this.LeseWandlerWerteButton_Click);
            // 
            // ProtokollTab
            // 
            this.ProtokollTab.BackColor = System.Drawing.SystemColors.Control;
            this.ProtokollTab.Controls.Add(this.ProtokollSpeichernUnterButton);
            this.ProtokollTab.Controls.Add(this.ProtokollOeffnenButton);
            this.ProtokollTab.Controls.Add(this.ProtokollRichTextBox);
            this.ProtokollTab.Controls.Add(this.ProtokollDruckenButton);
            this.ProtokollTab.Controls.Add(this.ProtokollErzeugenButton);
            this.ProtokollTab.Location = new System.Drawing.Point(4, 25);
            this.ProtokollTab.Name = "ProtokollTab";
            this.ProtokollTab.Size = new System.Drawing.Size(993, 587);
            this.ProtokollTab.TabIndex = 6;
            this.ProtokollTab.Text = " Protokoll ";
            // 
            // ProtokollSpeichernUnterButton
            // 
            this.ProtokollSpeichernUnterButton.Enabled = false;
            this.ProtokollSpeichernUnterButton.Location = new System.Drawing.Point(95, 54);
            this.ProtokollSpeichernUnterButton.Name = "ProtokollSpeichernUnterButton";
            this.ProtokollSpeichernUnterButton.Size = new System.Drawing.Size(154, 23);
            this.ProtokollSpeichernUnterButton.TabIndex = 5;
            this.ProtokollSpeichernUnterButton.Text = "Protokoll speichern unter...";
            this.ProtokollSpeichernUnterButton.UseVisualStyleBackColor = true;
            this.ProtokollSpeichernUnterButton.Click += new System.EventHandler(this.ProtokollSpeichernUnterButton_Click);
            // 
            // ProtokollOeffnenButton
            // 
            this.ProtokollOeffnenButton.Location = new System.Drawing.Point(255, 54);
            this.ProtokollOeffnenButton.Name = "ProtokollOeffnenButton";
            this.ProtokollOeffnenButton.Size = new System.Drawing.Size(154, 23);
            this.ProtokollOeffnenButton.TabIndex = 4;
            this.ProtokollOeffnenButton.Text = "Protokoll öffnen...";
            this.ProtokollOeffnenButton.UseVisualStyleBackColor = true;
            this.ProtokollOeffnenButton.Click += new System.EventHandler(this.ProtokollOeffnenButton_Click);
            // 
            // ProtokollRichTextBox
            // 
            this.ProtokollRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ProtokollRichTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProtokollRichTextBox.HorizontalPosition = 0;
            this.ProtokollRichTextBox.Location = new System.Drawing.Point(82, 111);
            this.ProtokollRichTextBox.Name = "ProtokollRichTextBox";
            this.ProtokollRichTextBox.ReadOnly = true;
            this.ProtokollRichTextBox.Size = new System.Drawing.Size(740, 400);
            this.ProtokollRichTextBox.TabIndex = 3;
            this.ProtokollRichTextBox.Text = "";
            this.ProtokollRichTextBox.VerticalPosition = 0;
            // 
            // ProtokollDruckenButton
            // 
            this.ProtokollDruckenButton.Enabled = false;
            this.ProtokollDruckenButton.Location = new System.Drawing.Point(415, 54);
            this.ProtokollDruckenButton.Name = "ProtokollDruckenButton";
            this.ProtokollDruckenButton.Size = new System.Drawing.Size(154, 23);
            this.ProtokollDruckenButton.TabIndex = 2;
            this.ProtokollDruckenButton.Text = "Protokoll drucken";
            this.ProtokollDruckenButton.UseVisualStyleBackColor = true;
            this.ProtokollDruckenButton.Click += new System.EventHandler(this.ProtokollDruckenButton_Click);
            // 
            // ProtokollErzeugenButton
            // 
            this.ProtokollErzeugenButton.Location = new System.Drawing.Point(668, 69);
            this.ProtokollErzeugenButton.Name = "ProtokollErzeugenButton";
            this.ProtokollErzeugenButton.Size = new System.Drawing.Size(154, 23);
            this.ProtokollErzeugenButton.TabIndex = 1;
            this.ProtokollErzeugenButton.Text = "Protokoll erzeugen";
            this.ProtokollErzeugenButton.UseVisualStyleBackColor = true;
            this.ProtokollErzeugenButton.Visible = false;
            this.ProtokollErzeugenButton.Click += new System.EventHandler(this.ProtokollErzeugenButton_Click);
            // 
            // SchutzfeldTab
            // 
            this.SchutzfeldTab.BackColor = System.Drawing.SystemColors.Control;
            this.SchutzfeldTab.Controls.Add(this.FreigabePanel);
            this.SchutzfeldTab.Location = new System.Drawing.Point(4, 25);
            this.SchutzfeldTab.Name = "SchutzfeldTab";
            this.SchutzfeldTab.Size = new System.Drawing.Size(993, 587);
            this.SchutzfeldTab.TabIndex = 5;
            this.SchutzfeldTab.Text = " Freigabe ";
            // 
            // FreigabePanel
            // 
            this.FreigabePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FreigabePanel.Controls.Add(this.lblInitRelease);
            this.FreigabePanel.Controls.Add(this.ctrlPrgCircleInitRelease);
            this.FreigabePanel.Controls.Add(this.FreigabeLabel1);
            this.FreigabePanel.Controls.Add(this.FreigabeWandler2Label);
            this.FreigabePanel.Controls.Add(this.FreigabeWandler1Label);
            this.FreigabePanel.Controls.Add(this.SchutzfeldWandler2ProgressBar);
            this.FreigabePanel.Controls.Add(this.FreigabeDistanzanzeigeWZweiGroupBox);
            this.FreigabePanel.Controls.Add(this.FreigabeQuittierenButton);
            this.FreigabePanel.Controls.Add(this.FreigabeMeldungLabel);
            this.FreigabePanel.Controls.Add(this.FreigabeSchutzfeldueberpruefungCheckBox);
            this.FreigabePanel.Controls.Add(this.FreigabeF0CheckBox);
            this.FreigabePanel.Controls.Add(this.FreigabeTeachInCheckBox);
            this.FreigabePanel.Controls.Add(this.SchutzfeldWandler1ProgressBar);
            this.FreigabePanel.Controls.Add(this.FreigabeDistanzanzeigeWEinsGroupBox);
            this.FreigabePanel.Controls.Add(this.FreigabeAbbrechen_Button);
            this.FreigabePanel.Controls.Add(this.SchutzfeldStartGlobal_Button);
            this.FreigabePanel.Location = new System.Drawing.Point(8, 3);
            this.FreigabePanel.Name = "FreigabePanel";
            this.FreigabePanel.Size = new System.Drawing.Size(923, 569);
            this.FreigabePanel.TabIndex = 0;
            // 
            // lblInitRelease
            // 
            this.lblInitRelease.AutoSize = true;
            this.lblInitRelease.Location = new System.Drawing.Point(254, 138);
            this.lblInitRelease.Name = "lblInitRelease";
            this.lblInitRelease.Size = new System.Drawing.Size(279, 13);
            this.lblInitRelease.TabIndex = 29;
            this.lblInitRelease.Text = "Die Freigabe wird vorbereitet. Einen Moment Geduld bitte.";
            this.lblInitRelease.Visible = false;
            // 
            // ctrlPrgCircleInitRelease
            // 
            this.ctrlPrgCircleInitRelease.Location = new System.Drawing.Point(209, 128);
            this.ctrlPrgCircleInitRelease.Name = "ctrlPrgCircleInitRelease";
            this.ctrlPrgCircleInitRelease.NumberOfArcs = 12;
            this.ctrlPrgCircleInitRelease.RingColor = System.Drawing.Color.White;
            this.ctrlPrgCircleInitRelease.RingThickness = 10;
            this.ctrlPrgCircleInitRelease.Size = new System.Drawing.Size(30, 30);
            this.ctrlPrgCircleInitRelease.TabIndex = 28;
            this.ctrlPrgCircleInitRelease.Visible = false;
            // 
            // FreigabeLabel1
            // 
            this.FreigabeLabel1.AutoSize = true;
            this.FreigabeLabel1.Location = new System.Drawing.Point(18, 27);
            this.FreigabeLabel1.Name = "FreigabeLabel1";
            this.FreigabeLabel1.Size = new System.Drawing.Size(0, 13);
            this.FreigabeLabel1.TabIndex = 27;
            // 
            // FreigabeWandler2Label
            // 
            this.FreigabeWandler2Label.AutoSize = true;
            this.FreigabeWandler2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeWandler2Label.Location = new System.Drawing.Point(9, 387);
            this.FreigabeWandler2Label.Name = "FreigabeWandler2Label";
            this.FreigabeWandler2Label.Size = new System.Drawing.Size(81, 20);
            this.FreigabeWandler2Label.TabIndex = 25;
            this.FreigabeWandler2Label.Text = "Wandler 2";
            // 
            // FreigabeWandler1Label
            // 
            this.FreigabeWandler1Label.AutoSize = true;
            this.FreigabeWandler1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeWandler1Label.Location = new System.Drawing.Point(9, 300);
            this.FreigabeWandler1Label.Name = "FreigabeWandler1Label";
            this.FreigabeWandler1Label.Size = new System.Drawing.Size(81, 20);
            this.FreigabeWandler1Label.TabIndex = 24;
            this.FreigabeWandler1Label.Text = "Wandler 1";
            // 
            // SchutzfeldWandler2ProgressBar
            // 
            this.SchutzfeldWandler2ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SchutzfeldWandler2ProgressBar.Location = new System.Drawing.Point(120, 385);
            this.SchutzfeldWandler2ProgressBar.Maximum = 255;
            this.SchutzfeldWandler2ProgressBar.MinimumSize = new System.Drawing.Size(100, 12);
            this.SchutzfeldWandler2ProgressBar.Name = "SchutzfeldWandler2ProgressBar";
            this.SchutzfeldWandler2ProgressBar.Size = new System.Drawing.Size(588, 26);
            this.SchutzfeldWandler2ProgressBar.TabIndex = 22;
            // 
            // FreigabeDistanzanzeigeWZweiGroupBox
            // 
            this.FreigabeDistanzanzeigeWZweiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FreigabeDistanzanzeigeWZweiGroupBox.Controls.Add(this.FreigabeDistanzLabelWZwei);
            this.FreigabeDistanzanzeigeWZweiGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeDistanzanzeigeWZweiGroupBox.Location = new System.Drawing.Point(754, 350);
            this.FreigabeDistanzanzeigeWZweiGroupBox.Name = "FreigabeDistanzanzeigeWZweiGroupBox";
            this.FreigabeDistanzanzeigeWZweiGroupBox.Size = new System.Drawing.Size(160, 81);
            this.FreigabeDistanzanzeigeWZweiGroupBox.TabIndex = 21;
            this.FreigabeDistanzanzeigeWZweiGroupBox.TabStop = false;
            this.FreigabeDistanzanzeigeWZweiGroupBox.Text = "Distanz";
            // 
            // FreigabeDistanzLabelWZwei
            // 
            this.FreigabeDistanzLabelWZwei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FreigabeDistanzLabelWZwei.BackColor = System.Drawing.SystemColors.Control;
            this.FreigabeDistanzLabelWZwei.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.FreigabeDistanzLabelWZwei.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeDistanzLabelWZwei.ForeColor = System.Drawing.Color.Firebrick;
            this.FreigabeDistanzLabelWZwei.Location = new System.Drawing.Point(9, 19);
            this.FreigabeDistanzLabelWZwei.Name = "FreigabeDistanzLabelWZwei";
            this.FreigabeDistanzLabelWZwei.Size = new System.Drawing.Size(145, 59);
            this.FreigabeDistanzLabelWZwei.TabIndex = 0;
            this.FreigabeDistanzLabelWZwei.Text = "[cm]";
            this.FreigabeDistanzLabelWZwei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FreigabeQuittierenButton
            // 
            this.FreigabeQuittierenButton.Enabled = false;
            this.FreigabeQuittierenButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FreigabeQuittierenButton.Location = new System.Drawing.Point(437, 474);
            this.FreigabeQuittierenButton.Name = "FreigabeQuittierenButton";
            this.FreigabeQuittierenButton.Size = new System.Drawing.Size(172, 45);
            this.FreigabeQuittierenButton.TabIndex = 20;
            this.FreigabeQuittierenButton.Text = "Quittieren";
            this.FreigabeQuittierenButton.UseVisualStyleBackColor = true;
            this.FreigabeQuittierenButton.Click += new System.EventHandler(this.QuittierenButton_Click);
            // 
            // FreigabeMeldungLabel
            // 
            this.FreigabeMeldungLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FreigabeMeldungLabel.AutoSize = true;
            this.FreigabeMeldungLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeMeldungLabel.Location = new System.Drawing.Point(334, 231);
            this.FreigabeMeldungLabel.Name = "FreigabeMeldungLabel";
            this.FreigabeMeldungLabel.Size = new System.Drawing.Size(0, 20);
            this.FreigabeMeldungLabel.TabIndex = 19;
            // 
            // FreigabeSchutzfeldueberpruefungCheckBox
            // 
            this.FreigabeSchutzfeldueberpruefungCheckBox.AutoSize = true;
            this.FreigabeSchutzfeldueberpruefungCheckBox.Location = new System.Drawing.Point(21, 235);
            this.FreigabeSchutzfeldueberpruefungCheckBox.Name = "FreigabeSchutzfeldueberpruefungCheckBox";
            this.FreigabeSchutzfeldueberpruefungCheckBox.Size = new System.Drawing.Size(133, 17);
            this.FreigabeSchutzfeldueberpruefungCheckBox.TabIndex = 18;
            this.FreigabeSchutzfeldueberpruefungCheckBox.Text = "Schutzfeldüberprüfung";
            this.FreigabeSchutzfeldueberpruefungCheckBox.UseVisualStyleBackColor = true;
            this.FreigabeSchutzfeldueberpruefungCheckBox.CheckedChanged += new System.EventHandler(this.FreigabeSchutzfeldueberpruefungCheckBox_CheckedChanged);
            // 
            // FreigabeF0CheckBox
            // 
            this.FreigabeF0CheckBox.AutoSize = true;
            this.FreigabeF0CheckBox.Location = new System.Drawing.Point(21, 212);
            this.FreigabeF0CheckBox.Name = "FreigabeF0CheckBox";
            this.FreigabeF0CheckBox.Size = new System.Drawing.Size(166, 17);
            this.FreigabeF0CheckBox.TabIndex = 17;
            this.FreigabeF0CheckBox.Text = "Festlegung Wandlerdaten (f0)";
            this.FreigabeF0CheckBox.UseVisualStyleBackColor = true;
            this.FreigabeF0CheckBox.CheckedChanged += new System.EventHandler(this.FreigabeF0CheckBox_CheckedChanged);
            // 
            // FreigabeTeachInCheckBox
            // 
            this.FreigabeTeachInCheckBox.AutoSize = true;
            this.FreigabeTeachInCheckBox.Location = new System.Drawing.Point(21, 189);
            this.FreigabeTeachInCheckBox.Name = "FreigabeTeachInCheckBox";
            this.FreigabeTeachInCheckBox.Size = new System.Drawing.Size(69, 17);
            this.FreigabeTeachInCheckBox.TabIndex = 16;
            this.FreigabeTeachInCheckBox.Text = "Teach In";
            this.FreigabeTeachInCheckBox.UseVisualStyleBackColor = true;
            this.FreigabeTeachInCheckBox.CheckedChanged += new System.EventHandler(this.FreigabeTeachInCheckBox_CheckedChanged);
            // 
            // SchutzfeldWandler1ProgressBar
            // 
            this.SchutzfeldWandler1ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SchutzfeldWandler1ProgressBar.Location = new System.Drawing.Point(120, 298);
            this.SchutzfeldWandler1ProgressBar.Maximum = 255;
            this.SchutzfeldWandler1ProgressBar.MinimumSize = new System.Drawing.Size(100, 12);
            this.SchutzfeldWandler1ProgressBar.Name = "SchutzfeldWandler1ProgressBar";
            this.SchutzfeldWandler1ProgressBar.Size = new System.Drawing.Size(588, 26);
            this.SchutzfeldWandler1ProgressBar.TabIndex = 15;
            // 
            // FreigabeDistanzanzeigeWEinsGroupBox
            // 
            this.FreigabeDistanzanzeigeWEinsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FreigabeDistanzanzeigeWEinsGroupBox.Controls.Add(this.FreigabeDistanzLabelWEins);
            this.FreigabeDistanzanzeigeWEinsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeDistanzanzeigeWEinsGroupBox.Location = new System.Drawing.Point(754, 263);
            this.FreigabeDistanzanzeigeWEinsGroupBox.Name = "FreigabeDistanzanzeigeWEinsGroupBox";
            this.FreigabeDistanzanzeigeWEinsGroupBox.Size = new System.Drawing.Size(160, 81);
            this.FreigabeDistanzanzeigeWEinsGroupBox.TabIndex = 14;
            this.FreigabeDistanzanzeigeWEinsGroupBox.TabStop = false;
            this.FreigabeDistanzanzeigeWEinsGroupBox.Text = "Distanz";
            // 
            // FreigabeDistanzLabelWEins
            // 
            this.FreigabeDistanzLabelWEins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.FreigabeDistanzLabelWEins.BackColor = System.Drawing.SystemColors.Control;
            this.FreigabeDistanzLabelWEins.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.FreigabeDistanzLabelWEins.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FreigabeDistanzLabelWEins.ForeColor = System.Drawing.Color.Firebrick;
            this.FreigabeDistanzLabelWEins.Location = new System.Drawing.Point(9, 19);
            this.FreigabeDistanzLabelWEins.Name = "FreigabeDistanzLabelWEins";
            this.FreigabeDistanzLabelWEins.Size = new System.Drawing.Size(145, 59);
            this.FreigabeDistanzLabelWEins.TabIndex = 0;
            this.FreigabeDistanzLabelWEins.Text = "[cm]";
            this.FreigabeDistanzLabelWEins.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FreigabeAbbrechen_Button
            // 
            this.FreigabeAbbrechen_Button.Enabled = false;
            this.FreigabeAbbrechen_Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FreigabeAbbrechen_Button.Location = new System.Drawing.Point(649, 474);
            this.FreigabeAbbrechen_Button.Name = "FreigabeAbbrechen_Button";
            this.FreigabeAbbrechen_Button.Size = new System.Drawing.Size(172, 45);
            this.FreigabeAbbrechen_Button.TabIndex = 11;
            this.FreigabeAbbrechen_Button.Text = "Abbrechen";
            this.FreigabeAbbrechen_Button.UseVisualStyleBackColor = true;
            this.FreigabeAbbrechen_Button.Click += new System.EventHandler(this.SchutzfeldAbbrechen_Button_Click);
            // 
            // SchutzfeldStartGlobal_Button
            // 
            this.SchutzfeldStartGlobal_Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SchutzfeldStartGlobal_Button.Location = new System.Drawing.Point(21, 122);
            this.SchutzfeldStartGlobal_Button.Name = "SchutzfeldStartGlobal_Button";
            this.SchutzfeldStartGlobal_Button.Size = new System.Drawing.Size(172, 45);
            this.SchutzfeldStartGlobal_Button.TabIndex = 9;
            this.SchutzfeldStartGlobal_Button.Text = "Starte Freigabe";
            this.SchutzfeldStartGlobal_Button.UseVisualStyleBackColor = true;
            this.SchutzfeldStartGlobal_Button.Click += new System.EventHandler(this.SchutzfeldStartGlobal_Button_Click);
            // 
            // MultisensorikTabPage
            // 
            this.MultisensorikTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.MultisensorikTabPage.Controls.Add(this.TeachAllButton);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikGeraetWirdMasterButton);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikGeraetWirdStandAloneButton);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikSchutzfeldueberpruefung);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikDiagnoseEinzeln);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikVisualisierungButton);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikGeraetHinzuButton);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikGeraetAbmeldenButton);
            this.MultisensorikTabPage.Controls.Add(this.MultisensorikEinrichtenButton);
            this.MultisensorikTabPage.Location = new System.Drawing.Point(4, 25);
            this.MultisensorikTabPage.Name = "MultisensorikTabPage";
            this.MultisensorikTabPage.Size = new System.Drawing.Size(993, 587);
            this.MultisensorikTabPage.TabIndex = 4;
            this.MultisensorikTabPage.Text = " Multisensorik ";
            // 
            // TeachAllButton
            // 
            this.TeachAllButton.Enabled = false;
            this.TeachAllButton.Location = new System.Drawing.Point(240, 410);
            this.TeachAllButton.Name = "TeachAllButton";
            this.TeachAllButton.Size = new System.Drawing.Size(431, 23);
            this.TeachAllButton.TabIndex = 7;
            this.TeachAllButton.Text = "Teach In aller Geräte";
            this.TeachAllButton.UseVisualStyleBackColor = true;
            this.TeachAllButton.Click += new System.EventHandler(this.TeachAllButton_Click);
            // 
            // MultisensorikGeraetWirdMasterButton
            // 
            this.MultisensorikGeraetWirdMasterButton.Location = new System.Drawing.Point(240, 30);
            this.MultisensorikGeraetWirdMasterButton.Name = "MultisensorikGeraetWirdMasterButton";
            this.MultisensorikGeraetWirdMasterButton.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikGeraetWirdMasterButton.TabIndex = 0;
            this.MultisensorikGeraetWirdMasterButton.Text = "aktuelles Gerät zu Master machen";
            this.MultisensorikGeraetWirdMasterButton.UseVisualStyleBackColor = true;
            this.MultisensorikGeraetWirdMasterButton.Click += new System.EventHandler(this.MultisensorikGeraetWirdMasterButton_Click);
            // 
            // MultisensorikGeraetWirdStandAloneButton
            // 
            this.MultisensorikGeraetWirdStandAloneButton.Location = new System.Drawing.Point(240, 70);
            this.MultisensorikGeraetWirdStandAloneButton.Name = "MultisensorikGeraetWirdStandAloneButton";
            this.MultisensorikGeraetWirdStandAloneButton.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikGeraetWirdStandAloneButton.TabIndex = 1;
            this.MultisensorikGeraetWirdStandAloneButton.Text = "aktuelles Gerät auf Stand-Alone zurück setzen";
            this.MultisensorikGeraetWirdStandAloneButton.UseVisualStyleBackColor = true;
            this.MultisensorikGeraetWirdStandAloneButton.Click += new System.EventHandler(this.MultisensorikGeraetWirdStandAlone_Click);
            // 
            // MultisensorikSchutzfeldueberpruefung
            // 
            this.MultisensorikSchutzfeldueberpruefung.Location = new System.Drawing.Point(240, 450);
            this.MultisensorikSchutzfeldueberpruefung.Name = "MultisensorikSchutzfeldueberpruefung";
            this.MultisensorikSchutzfeldueberpruefung.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikSchutzfeldueberpruefung.TabIndex = 8;
            this.MultisensorikSchutzfeldueberpruefung.Text = "Freigabe aller Geräte";
            this.MultisensorikSchutzfeldueberpruefung.UseVisualStyleBackColor = true;
            this.MultisensorikSchutzfeldueberpruefung.Click += new System.EventHandler(this.MultisensorikSchutzfeldueberpruefung_Click);
            // 
            // MultisensorikDiagnoseEinzeln
            // 
            this.MultisensorikDiagnoseEinzeln.Location = new System.Drawing.Point(240, 300);
            this.MultisensorikDiagnoseEinzeln.Name = "MultisensorikDiagnoseEinzeln";
        }
    }
}

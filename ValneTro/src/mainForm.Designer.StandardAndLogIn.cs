namespace ValneTro
{
    partial class mainForm
    {
        private void InitializeComponentPart6()
        {
            this.StandardWZweiBetriebsartBereichNormalButton.TabStop = true;
            this.StandardWZweiBetriebsartBereichNormalButton.Text = "normal";
            this.StandardWZweiBetriebsartBereichNormalButton.UseVisualStyleBackColor = true;
            this.StandardWZweiBetriebsartBereichNormalButton.CheckedChanged += new System.EventHandler(this.StandardWZweiBetriebsartBereichNormalButton_CheckedChanged);
            // 
            // StandardWZweiImageLabelSchutzfeld2
            // 
            this.StandardWZweiImageLabelSchutzfeld2.AutoSize = true;
            this.StandardWZweiImageLabelSchutzfeld2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiImageLabelSchutzfeld2.Location = new System.Drawing.Point(85, 129);
            this.StandardWZweiImageLabelSchutzfeld2.Name = "StandardWZweiImageLabelSchutzfeld2";
            this.StandardWZweiImageLabelSchutzfeld2.Size = new System.Drawing.Size(61, 14);
            this.StandardWZweiImageLabelSchutzfeld2.TabIndex = 13;
            this.StandardWZweiImageLabelSchutzfeld2.Text = "< 200 cm";
            // 
            // StandardWZweiImageLabelSchutzfeld
            // 
            this.StandardWZweiImageLabelSchutzfeld.AutoSize = true;
            this.StandardWZweiImageLabelSchutzfeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiImageLabelSchutzfeld.Location = new System.Drawing.Point(82, 106);
            this.StandardWZweiImageLabelSchutzfeld.Name = "StandardWZweiImageLabelSchutzfeld";
            this.StandardWZweiImageLabelSchutzfeld.Size = new System.Drawing.Size(64, 14);
            this.StandardWZweiImageLabelSchutzfeld.TabIndex = 12;
            this.StandardWZweiImageLabelSchutzfeld.Text = "Schutzfeld";
            // 
            // StandardWZweiImageLabelWarnfeld
            // 
            this.StandardWZweiImageLabelWarnfeld.AutoSize = true;
            this.StandardWZweiImageLabelWarnfeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiImageLabelWarnfeld.Location = new System.Drawing.Point(199, 106);
            this.StandardWZweiImageLabelWarnfeld.Name = "StandardWZweiImageLabelWarnfeld";
            this.StandardWZweiImageLabelWarnfeld.Size = new System.Drawing.Size(56, 14);
            this.StandardWZweiImageLabelWarnfeld.TabIndex = 11;
            this.StandardWZweiImageLabelWarnfeld.Text = "Warnfeld";
            // 
            // Wandler2BetriebsartPictureBox
            // 
            this.Wandler2BetriebsartPictureBox.Image = global::ValneTro.Properties.Resources.Bereich_Schallfeld1Ber;
            this.Wandler2BetriebsartPictureBox.Location = new System.Drawing.Point(6, 20);
            this.Wandler2BetriebsartPictureBox.Name = "Wandler2BetriebsartPictureBox";
            this.Wandler2BetriebsartPictureBox.Size = new System.Drawing.Size(322, 83);
            this.Wandler2BetriebsartPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Wandler2BetriebsartPictureBox.TabIndex = 9;
            this.Wandler2BetriebsartPictureBox.TabStop = false;
            // 
            // StandardWEinsWZwei
            // 
            this.StandardWEinsWZwei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.StandardWEinsWZwei.BackColor = System.Drawing.SystemColors.Control;
            this.StandardWEinsWZwei.Controls.Add(this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox);
            this.StandardWEinsWZwei.Controls.Add(this.StandardWEinsWZweiPowerOn);
            this.StandardWEinsWZwei.Controls.Add(this.StandardWEinsWZweiAutomWiederanlaufGroupBox);
            this.StandardWEinsWZwei.Controls.Add(this.StandardWEinsWZweiOSSDVerdrahtungGroupBox);
            this.StandardWEinsWZwei.Controls.Add(this.panel1);
            this.StandardWEinsWZwei.Controls.Add(this.StandardWEinsWZweiMeldeausgaenge);
            this.StandardWEinsWZwei.Controls.Add(this.GrossesBild);
            this.StandardWEinsWZwei.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsWZwei.Location = new System.Drawing.Point(8, 196);
            this.StandardWEinsWZwei.MinimumSize = new System.Drawing.Size(920, 197);
            this.StandardWEinsWZwei.Name = "StandardWEinsWZwei";
            this.StandardWEinsWZwei.Size = new System.Drawing.Size(920, 197);
            this.StandardWEinsWZwei.TabIndex = 3;
            this.StandardWEinsWZwei.TabStop = false;
            this.StandardWEinsWZwei.Text = "Wandler 1 und 2";
            // 
            // StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox
            // 
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.AutoSize = true;
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Enabled = false;
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Location = new System.Drawing.Point(314, 162);
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Name = "StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox";
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Size = new System.Drawing.Size(283, 17);
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.TabIndex = 5;
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.Text = "Datenausgabe auf RS485 (Serial Distance Out (SDO))";
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.UseVisualStyleBackColor = true;
            this.StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox.CheckedChanged += new System.EventHandler(this.ExpertenWEinsWZweiSerialDistanceOutSDOAktivCheckBox_CheckedChanged_1);
            // 
            // StandardWEinsWZweiPowerOn
            // 
            this.StandardWEinsWZweiPowerOn.Controls.Add(this.StandardPowerOnErsatzPanel);
            this.StandardWEinsWZweiPowerOn.Controls.Add(this.StandardPowerOnPanel);
            this.StandardWEinsWZweiPowerOn.Location = new System.Drawing.Point(503, 10);
            this.StandardWEinsWZweiPowerOn.Name = "StandardWEinsWZweiPowerOn";
            this.StandardWEinsWZweiPowerOn.Size = new System.Drawing.Size(189, 68);
            this.StandardWEinsWZweiPowerOn.TabIndex = 2;
            this.StandardWEinsWZweiPowerOn.TabStop = false;
            this.StandardWEinsWZweiPowerOn.Text = "Power-On Anlaufsperre";
            // 
            // StandardPowerOnErsatzPanel
            // 
            this.StandardPowerOnErsatzPanel.Controls.Add(this.StandardWEinsWZweiPowerOnOhneS);
            this.StandardPowerOnErsatzPanel.Controls.Add(this.StandardWEinsWZweiPowerOnMitS);
            this.StandardPowerOnErsatzPanel.Location = new System.Drawing.Point(22, 21);
            this.StandardPowerOnErsatzPanel.Name = "StandardPowerOnErsatzPanel";
            this.StandardPowerOnErsatzPanel.Size = new System.Drawing.Size(161, 38);
            this.StandardPowerOnErsatzPanel.TabIndex = 3;
            // 
            // StandardWEinsWZweiPowerOnOhneS
            // 
            this.StandardWEinsWZweiPowerOnOhneS.AutoSize = true;
            this.StandardWEinsWZweiPowerOnOhneS.Location = new System.Drawing.Point(0, 23);
            this.StandardWEinsWZweiPowerOnOhneS.Name = "StandardWEinsWZweiPowerOnOhneS";
            this.StandardWEinsWZweiPowerOnOhneS.Size = new System.Drawing.Size(121, 13);
            this.StandardWEinsWZweiPowerOnOhneS.TabIndex = 1;
            this.StandardWEinsWZweiPowerOnOhneS.Text = "ohne Schutzfeldtestung";
            // 
            // StandardWEinsWZweiPowerOnMitS
            // 
            this.StandardWEinsWZweiPowerOnMitS.AutoSize = true;
            this.StandardWEinsWZweiPowerOnMitS.Location = new System.Drawing.Point(0, 0);
            this.StandardWEinsWZweiPowerOnMitS.Name = "StandardWEinsWZweiPowerOnMitS";
            this.StandardWEinsWZweiPowerOnMitS.Size = new System.Drawing.Size(111, 13);
            this.StandardWEinsWZweiPowerOnMitS.TabIndex = 0;
            this.StandardWEinsWZweiPowerOnMitS.Text = "mit Schutzfeldtestung";
            // 
            // StandardPowerOnPanel
            // 
            this.StandardPowerOnPanel.Controls.Add(this.StandardPowerOnSofort);
            this.StandardPowerOnPanel.Controls.Add(this.StandardPowerOnSchuztfeldVerletzen);
            this.StandardPowerOnPanel.Location = new System.Drawing.Point(6, 18);
            this.StandardPowerOnPanel.Name = "StandardPowerOnPanel";
            this.StandardPowerOnPanel.Size = new System.Drawing.Size(174, 45);
            this.StandardPowerOnPanel.TabIndex = 8;
            // 
            // StandardPowerOnSofort
            // 
            this.StandardPowerOnSofort.AutoSize = true;
            this.StandardPowerOnSofort.Location = new System.Drawing.Point(0, 24);
            this.StandardPowerOnSofort.Name = "StandardPowerOnSofort";
            this.StandardPowerOnSofort.Size = new System.Drawing.Size(139, 17);
            this.StandardPowerOnSofort.TabIndex = 1;
            this.StandardPowerOnSofort.Text = "ohne Schutzfeldtestung";
            this.StandardPowerOnSofort.UseVisualStyleBackColor = true;
            this.StandardPowerOnSofort.CheckedChanged += new System.EventHandler(this.ExpertenPowerOnSofort_CheckedChanged);
            // 
            // StandardPowerOnSchuztfeldVerletzen
            // 
            this.StandardPowerOnSchuztfeldVerletzen.AutoSize = true;
            this.StandardPowerOnSchuztfeldVerletzen.Checked = true;
            this.StandardPowerOnSchuztfeldVerletzen.Location = new System.Drawing.Point(0, 1);
            this.StandardPowerOnSchuztfeldVerletzen.Name = "StandardPowerOnSchuztfeldVerletzen";
            this.StandardPowerOnSchuztfeldVerletzen.Size = new System.Drawing.Size(129, 17);
            this.StandardPowerOnSchuztfeldVerletzen.TabIndex = 0;
            this.StandardPowerOnSchuztfeldVerletzen.TabStop = true;
            this.StandardPowerOnSchuztfeldVerletzen.Text = "mit Schutzfeldtestung";
            this.StandardPowerOnSchuztfeldVerletzen.UseVisualStyleBackColor = true;
            this.StandardPowerOnSchuztfeldVerletzen.CheckedChanged += new System.EventHandler(this.ExpertenPowerOnSchuztfeldVerletzen_CheckedChanged);
            // 
            // StandardWEinsWZweiAutomWiederanlaufGroupBox
            // 
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Controls.Add(this.StandardAutomWiederanlaufSekundenTextfeld);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Controls.Add(this.label8);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Controls.Add(this.StandardWEinsWZweiAutomWideranMesszyklenLabel);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Controls.Add(this.StandardWiederAnlaufTextbox);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Location = new System.Drawing.Point(503, 84);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Name = "StandardWEinsWZweiAutomWiederanlaufGroupBox";
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Size = new System.Drawing.Size(189, 68);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.TabIndex = 4;
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.TabStop = false;
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.Text = "Wiederanlaufverzögerung";
            // 
            // StandardAutomWiederanlaufSekundenTextfeld
            // 
            this.StandardAutomWiederanlaufSekundenTextfeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StandardAutomWiederanlaufSekundenTextfeld.Location = new System.Drawing.Point(132, 15);
            this.StandardAutomWiederanlaufSekundenTextfeld.Name = "StandardAutomWiederanlaufSekundenTextfeld";
            this.StandardAutomWiederanlaufSekundenTextfeld.Size = new System.Drawing.Size(51, 18);
            this.StandardAutomWiederanlaufSekundenTextfeld.TabIndex = 34;
            this.StandardAutomWiederanlaufSekundenTextfeld.Text = "~= 0,3 s";
            this.StandardAutomWiederanlaufSekundenTextfeld.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "0 <= x <= 250";
            // 
            // StandardWEinsWZweiAutomWideranMesszyklenLabel
            // 
            this.StandardWEinsWZweiAutomWideranMesszyklenLabel.Location = new System.Drawing.Point(48, 18);
            this.StandardWEinsWZweiAutomWideranMesszyklenLabel.Name = "StandardWEinsWZweiAutomWideranMesszyklenLabel";
            this.StandardWEinsWZweiAutomWideranMesszyklenLabel.Size = new System.Drawing.Size(80, 27);
            this.StandardWEinsWZweiAutomWideranMesszyklenLabel.TabIndex = 1;
            this.StandardWEinsWZweiAutomWideranMesszyklenLabel.Text = "Messzyklen";
            // 
            // StandardWiederAnlaufTextbox
            // 
            this.StandardWiederAnlaufTextbox.Location = new System.Drawing.Point(6, 15);
            this.StandardWiederAnlaufTextbox.MaxLength = 3;
            this.StandardWiederAnlaufTextbox.Name = "StandardWiederAnlaufTextbox";
            this.StandardWiederAnlaufTextbox.Size = new System.Drawing.Size(36, 21);
            this.StandardWiederAnlaufTextbox.TabIndex = 10;
            this.StandardWiederAnlaufTextbox.Text = "0";
            this.StandardWiederAnlaufTextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StandardWiederAnlaufTextbox.TextChanged += new System.EventHandler(this.ExpertenWiederAnlaufTextbox_TextChanged);
            this.StandardWiederAnlaufTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.StandardWiederAnlaufTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // StandardWEinsWZweiOSSDVerdrahtungGroupBox
            // 
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Controls.Add(this.StandardOSSDVerdrahtungNurMasterRadioButton);
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Controls.Add(this.StandardOSSDVerdrahtungAlleEinzelnRadioButton);
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Enabled = false;
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Location = new System.Drawing.Point(308, 84);
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Name = "StandardWEinsWZweiOSSDVerdrahtungGroupBox";
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Size = new System.Drawing.Size(189, 68);
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.TabIndex = 3;
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.TabStop = false;
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.Text = "OSSD-Verhalten in Multisensorik";
            // 
            // StandardOSSDVerdrahtungNurMasterRadioButton
            // 
            this.StandardOSSDVerdrahtungNurMasterRadioButton.AutoSize = true;
            this.StandardOSSDVerdrahtungNurMasterRadioButton.Location = new System.Drawing.Point(6, 42);
            this.StandardOSSDVerdrahtungNurMasterRadioButton.Name = "StandardOSSDVerdrahtungNurMasterRadioButton";
            this.StandardOSSDVerdrahtungNurMasterRadioButton.Size = new System.Drawing.Size(148, 17);
            this.StandardOSSDVerdrahtungNurMasterRadioButton.TabIndex = 1;
            this.StandardOSSDVerdrahtungNurMasterRadioButton.Text = "Master schaltet zusätzlich";
            this.StandardOSSDVerdrahtungNurMasterRadioButton.UseVisualStyleBackColor = true;
            this.StandardOSSDVerdrahtungNurMasterRadioButton.CheckedChanged += new System.EventHandler(this.ExpertenOSSDVerdrahtungNurMasterRadioButton_CheckedChanged);
            // 
            // StandardOSSDVerdrahtungAlleEinzelnRadioButton
            // 
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.AutoSize = true;
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.Checked = true;
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.Location = new System.Drawing.Point(6, 19);
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.Name = "StandardOSSDVerdrahtungAlleEinzelnRadioButton";
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.Size = new System.Drawing.Size(160, 17);
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.TabIndex = 0;
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.TabStop = true;
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.Text = "Geräte schalten unabhängig";
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.UseVisualStyleBackColor = true;
            this.StandardOSSDVerdrahtungAlleEinzelnRadioButton.CheckedChanged += new System.EventHandler(this.ExpertenOSSDVerdrahtungAlleEinzelnRadioButton_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.StandardParameterSchreibenButton);
            this.panel1.Controls.Add(this.StandardParameterLesenButton);
            this.panel1.Controls.Add(this.GarririxLogoStandardPictureBox);
            this.panel1.Location = new System.Drawing.Point(698, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 165);
            this.panel1.TabIndex = 6;
            // 
            // StandardParameterSchreibenButton
            // 
            this.StandardParameterSchreibenButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.StandardParameterSchreibenButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardParameterSchreibenButton.Location = new System.Drawing.Point(23, 114);
            this.StandardParameterSchreibenButton.Name = "StandardParameterSchreibenButton";
            this.StandardParameterSchreibenButton.Size = new System.Drawing.Size(176, 36);
            this.StandardParameterSchreibenButton.TabIndex = 2;
            this.StandardParameterSchreibenButton.Text = "Parameter schreiben";
            this.StandardParameterSchreibenButton.UseVisualStyleBackColor = true;
            this.StandardParameterSchreibenButton.Click += new System.EventHandler(this.StandardParameterSpeichernButton_Click);
            // 
            // StandardParameterLesenButton
            // 
            this.StandardParameterLesenButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.StandardParameterLesenButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardParameterLesenButton.Location = new System.Drawing.Point(23, 61);
            this.StandardParameterLesenButton.Name = "StandardParameterLesenButton";
            this.StandardParameterLesenButton.Size = new System.Drawing.Size(176, 36);
            this.StandardParameterLesenButton.TabIndex = 1;
            this.StandardParameterLesenButton.Text = "Parameter lesen";
            this.StandardParameterLesenButton.UseVisualStyleBackColor = true;
            this.StandardParameterLesenButton.Click += new System.EventHandler(this.StandardParameterLesenButton_Click);
            // 
            // GarririxLogoStandardPictureBox
            // 
            this.GarririxLogoStandardPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GarririxLogoStandardPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.GarririxLogoStandardPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GarririxLogoStandardPictureBox.Image = global::ValneTro.Properties.Resources.PFLogo;
            this.GarririxLogoStandardPictureBox.Location = new System.Drawing.Point(13, 12);
            this.GarririxLogoStandardPictureBox.Name = "GarririxLogoStandardPictureBox";
            this.GarririxLogoStandardPictureBox.Size = new System.Drawing.Size(196, 23);
            this.GarririxLogoStandardPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GarririxLogoStandardPictureBox.TabIndex = 5;
            this.GarririxLogoStandardPictureBox.TabStop = false;
            // 
            // StandardWEinsWZweiMeldeausgaenge
            // 
            this.StandardWEinsWZweiMeldeausgaenge.Controls.Add(this.StandardMeldeausgaengeErsatzPanel);
            this.StandardWEinsWZweiMeldeausgaenge.Controls.Add(this.StandardMeldeausgaengePanel);
            this.StandardWEinsWZweiMeldeausgaenge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsWZweiMeldeausgaenge.Location = new System.Drawing.Point(308, 10);
            this.StandardWEinsWZweiMeldeausgaenge.Name = "StandardWEinsWZweiMeldeausgaenge";
            this.StandardWEinsWZweiMeldeausgaenge.Size = new System.Drawing.Size(189, 68);
            this.StandardWEinsWZweiMeldeausgaenge.TabIndex = 1;
            this.StandardWEinsWZweiMeldeausgaenge.TabStop = false;
            this.StandardWEinsWZweiMeldeausgaenge.Text = "Meldeausgänge OUT1, OUT2";
            // 
            // StandardMeldeausgaengeErsatzPanel
            // 
            this.StandardMeldeausgaengeErsatzPanel.Controls.Add(this.StandardWEinsWZweiMeldeausOeffner);
            this.StandardMeldeausgaengeErsatzPanel.Controls.Add(this.StandardWEinsWZweiMeldeausSchliesser);
            this.StandardMeldeausgaengeErsatzPanel.Location = new System.Drawing.Point(24, 22);
            this.StandardMeldeausgaengeErsatzPanel.Name = "StandardMeldeausgaengeErsatzPanel";
            this.StandardMeldeausgaengeErsatzPanel.Size = new System.Drawing.Size(156, 40);
            this.StandardMeldeausgaengeErsatzPanel.TabIndex = 2;
            // 
            // StandardWEinsWZweiMeldeausOeffner
            // 
            this.StandardWEinsWZweiMeldeausOeffner.AutoSize = true;
            this.StandardWEinsWZweiMeldeausOeffner.Location = new System.Drawing.Point(0, 23);
            this.StandardWEinsWZweiMeldeausOeffner.Name = "StandardWEinsWZweiMeldeausOeffner";
            this.StandardWEinsWZweiMeldeausOeffner.Size = new System.Drawing.Size(92, 13);
            this.StandardWEinsWZweiMeldeausOeffner.TabIndex = 1;
            this.StandardWEinsWZweiMeldeausOeffner.Text = "low aktiv (Öffner)";
            // 
            // StandardWEinsWZweiMeldeausSchliesser
            // 
            this.StandardWEinsWZweiMeldeausSchliesser.AutoSize = true;
            this.StandardWEinsWZweiMeldeausSchliesser.Location = new System.Drawing.Point(0, 0);
            this.StandardWEinsWZweiMeldeausSchliesser.Name = "StandardWEinsWZweiMeldeausSchliesser";
            this.StandardWEinsWZweiMeldeausSchliesser.Size = new System.Drawing.Size(107, 13);
            this.StandardWEinsWZweiMeldeausSchliesser.TabIndex = 0;
            this.StandardWEinsWZweiMeldeausSchliesser.Text = "high aktiv (Schließer)";
            // 
            // StandardMeldeausgaengePanel
            // 
            this.StandardMeldeausgaengePanel.Controls.Add(this.StandardWEinsWZweiMeldeausgLowAktivRadioButton);
            this.StandardMeldeausgaengePanel.Controls.Add(this.StandardWEinsWZweiMeldeausgHighAktivRadioButton);
            this.StandardMeldeausgaengePanel.Location = new System.Drawing.Point(6, 17);
            this.StandardMeldeausgaengePanel.Name = "StandardMeldeausgaengePanel";
            this.StandardMeldeausgaengePanel.Size = new System.Drawing.Size(177, 46);
            this.StandardMeldeausgaengePanel.TabIndex = 7;
            // 
            // StandardWEinsWZweiMeldeausgLowAktivRadioButton
            // 
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.AutoSize = true;
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.Location = new System.Drawing.Point(2, 25);
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.Name = "StandardWEinsWZweiMeldeausgLowAktivRadioButton";
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.Size = new System.Drawing.Size(110, 17);
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.TabIndex = 1;
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.Text = "low aktiv (Öffner)";
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.UseVisualStyleBackColor = true;
            this.StandardWEinsWZweiMeldeausgLowAktivRadioButton.CheckedChanged += new System.EventHandler(this.StandardWEinsWZweiMeldeausgLowAktivRadioButton_CheckedChanged);
            // 
            // StandardWEinsWZweiMeldeausgHighAktivRadioButton
            // 
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.AutoSize = true;
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.Checked = true;
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.Location = new System.Drawing.Point(2, 2);
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.Name = "StandardWEinsWZweiMeldeausgHighAktivRadioButton";
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.Size = new System.Drawing.Size(125, 17);
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.TabIndex = 0;
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.TabStop = true;
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.Text = "high aktiv (Schließer)";
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.UseVisualStyleBackColor = true;
            this.StandardWEinsWZweiMeldeausgHighAktivRadioButton.CheckedChanged += new System.EventHandler(this.StandardWEinsWZweiMeldeausgHighAktivRadioButton_CheckedChanged);
            // 
            // GrossesBild
            // 
            this.GrossesBild.Image = global::ValneTro.Properties.Resources.PF_ValneTro_2_Wandler;
            this.GrossesBild.InitialImage = global::ValneTro.Properties.Resources.PF_ValneTro_2_Wandler;
            this.GrossesBild.Location = new System.Drawing.Point(18, 20);
            this.GrossesBild.Name = "GrossesBild";
            this.GrossesBild.Size = new System.Drawing.Size(270, 165);
            this.GrossesBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.GrossesBild.TabIndex = 5;
            this.GrossesBild.TabStop = false;
            // 
            // StandardWEinsGroupBox
            // 
            this.StandardWEinsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StandardWEinsGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.StandardWEinsGroupBox.Controls.Add(this.StandardWEinsBereichsaufteilung);
            this.StandardWEinsGroupBox.Controls.Add(this.StandardWEinsBetriebsartFrame);
            this.StandardWEinsGroupBox.Controls.Add(this.StandardWEinsImageLabelSchutzfeld2);
            this.StandardWEinsGroupBox.Controls.Add(this.StandardWEinsImageLabelWarnfeld);
            this.StandardWEinsGroupBox.Controls.Add(this.StandardWEinsImageLabelSchutzfeld);
            this.StandardWEinsGroupBox.Controls.Add(this.Wandler1BetriebsartPictureBox);
            this.StandardWEinsGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsGroupBox.Location = new System.Drawing.Point(8, 6);
            this.StandardWEinsGroupBox.MinimumSize = new System.Drawing.Size(920, 182);
            this.StandardWEinsGroupBox.Name = "StandardWEinsGroupBox";
            this.StandardWEinsGroupBox.Size = new System.Drawing.Size(920, 186);
            this.StandardWEinsGroupBox.TabIndex = 1;
            this.StandardWEinsGroupBox.TabStop = false;
            this.StandardWEinsGroupBox.Text = "Wandler 1";
            // 
            // StandardWEinsBereichsaufteilung
            // 
            this.StandardWEinsBereichsaufteilung.AutoSize = true;
            this.StandardWEinsBereichsaufteilung.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.StandardWEinsBereichsaufteilung.Controls.Add(this.StandardWEinsAreasTable);
            this.StandardWEinsBereichsaufteilung.Controls.Add(this.StandardWEinsBereichsaufteilungTable);
            this.StandardWEinsBereichsaufteilung.Location = new System.Drawing.Point(577, 20);
            this.StandardWEinsBereichsaufteilung.MaximumSize = new System.Drawing.Size(0, 151);
            this.StandardWEinsBereichsaufteilung.MinimumSize = new System.Drawing.Size(330, 151);
            this.StandardWEinsBereichsaufteilung.Name = "StandardWEinsBereichsaufteilung";
            this.StandardWEinsBereichsaufteilung.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.StandardWEinsBereichsaufteilung.Size = new System.Drawing.Size(330, 151);
            this.StandardWEinsBereichsaufteilung.TabIndex = 2;
            this.StandardWEinsBereichsaufteilung.TabStop = false;
            this.StandardWEinsBereichsaufteilung.Text = "Bereichsaufteilung";
            // 
            // StandardWEinsAreasTable
            // 
            this.StandardWEinsAreasTable.ColumnCount = 1;
            this.StandardWEinsAreasTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.StandardWEinsAreasTable.Controls.Add(this.WEinsBereichsaufteilungLabelEinBerZwBer, 0, 0);
            this.StandardWEinsAreasTable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StandardWEinsAreasTable.Location = new System.Drawing.Point(10, 89);
            this.StandardWEinsAreasTable.Name = "StandardWEinsAreasTable";
            this.StandardWEinsAreasTable.RowCount = 1;
            this.StandardWEinsAreasTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.StandardWEinsAreasTable.Size = new System.Drawing.Size(310, 59);
            this.StandardWEinsAreasTable.TabIndex = 13;
            // 
            // WEinsBereichsaufteilungLabelEinBerZwBer
            // 
            this.WEinsBereichsaufteilungLabelEinBerZwBer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.WEinsBereichsaufteilungLabelEinBerZwBer.AutoSize = true;
            this.WEinsBereichsaufteilungLabelEinBerZwBer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WEinsBereichsaufteilungLabelEinBerZwBer.Location = new System.Drawing.Point(125, 23);
            this.WEinsBereichsaufteilungLabelEinBerZwBer.Name = "WEinsBereichsaufteilungLabelEinBerZwBer";
            this.WEinsBereichsaufteilungLabelEinBerZwBer.Size = new System.Drawing.Size(59, 13);
            this.WEinsBereichsaufteilungLabelEinBerZwBer.TabIndex = 7;
            this.WEinsBereichsaufteilungLabelEinBerZwBer.Text = "ein Bereich";
            // 
            // StandardWEinsBereichsaufteilungTable
            // 
            this.StandardWEinsBereichsaufteilungTable.AutoSize = true;
            this.StandardWEinsBereichsaufteilungTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.StandardWEinsBereichsaufteilungTable.ColumnCount = 4;
            this.StandardWEinsBereichsaufteilungTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.StandardWEinsBereichsaufteilungTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.StandardWEinsBereichsaufteilungTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.StandardWEinsBereichsaufteilungTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP1Textfeld, 0, 0);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP2UnitLabel, 3, 1);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP2Textfeld, 0, 1);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP1UnitLabel, 3, 0);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP1RangeLabel, 1, 0);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP2RangeLabel, 1, 1);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP2Eingabefeld, 2, 1);
            this.StandardWEinsBereichsaufteilungTable.Controls.Add(this.StandardWEinsSP1Eingabefeld, 2, 0);
            this.StandardWEinsBereichsaufteilungTable.Location = new System.Drawing.Point(6, 29);
            this.StandardWEinsBereichsaufteilungTable.Name = "StandardWEinsBereichsaufteilungTable";
            this.StandardWEinsBereichsaufteilungTable.RowCount = 2;
            this.StandardWEinsBereichsaufteilungTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.StandardWEinsBereichsaufteilungTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.StandardWEinsBereichsaufteilungTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.StandardWEinsBereichsaufteilungTable.Size = new System.Drawing.Size(272, 54);
            this.StandardWEinsBereichsaufteilungTable.TabIndex = 12;
            // 
            // StandardWEinsSP1Textfeld
            // 
            this.StandardWEinsSP1Textfeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWEinsSP1Textfeld.AutoSize = true;
            this.StandardWEinsSP1Textfeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP1Textfeld.Location = new System.Drawing.Point(3, 7);
            this.StandardWEinsSP1Textfeld.Name = "StandardWEinsSP1Textfeld";
            this.StandardWEinsSP1Textfeld.Size = new System.Drawing.Size(57, 13);
            this.StandardWEinsSP1Textfeld.TabIndex = 1;
            this.StandardWEinsSP1Textfeld.Text = "Schutzfeld";
            // 
            // StandardWEinsSP2UnitLabel
            // 
            this.StandardWEinsSP2UnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWEinsSP2UnitLabel.AutoSize = true;
            this.StandardWEinsSP2UnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP2UnitLabel.Location = new System.Drawing.Point(249, 34);
            this.StandardWEinsSP2UnitLabel.Name = "StandardWEinsSP2UnitLabel";
            this.StandardWEinsSP2UnitLabel.Size = new System.Drawing.Size(20, 13);
            this.StandardWEinsSP2UnitLabel.TabIndex = 11;
            this.StandardWEinsSP2UnitLabel.Text = "cm";
            // 
            // StandardWEinsSP2Textfeld
            // 
            this.StandardWEinsSP2Textfeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWEinsSP2Textfeld.AutoSize = true;
            this.StandardWEinsSP2Textfeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP2Textfeld.Location = new System.Drawing.Point(3, 34);
            this.StandardWEinsSP2Textfeld.Name = "StandardWEinsSP2Textfeld";
            this.StandardWEinsSP2Textfeld.Size = new System.Drawing.Size(51, 13);
            this.StandardWEinsSP2Textfeld.TabIndex = 2;
            this.StandardWEinsSP2Textfeld.Text = "Warnfeld";
            // 
            // StandardWEinsSP1UnitLabel
            // 
            this.StandardWEinsSP1UnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWEinsSP1UnitLabel.AutoSize = true;
            this.StandardWEinsSP1UnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP1UnitLabel.Location = new System.Drawing.Point(249, 7);
            this.StandardWEinsSP1UnitLabel.Name = "StandardWEinsSP1UnitLabel";
            this.StandardWEinsSP1UnitLabel.Size = new System.Drawing.Size(20, 13);
            this.StandardWEinsSP1UnitLabel.TabIndex = 10;
            this.StandardWEinsSP1UnitLabel.Text = "cm";
            // 
            // StandardWEinsSP1RangeLabel
            // 
            this.StandardWEinsSP1RangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.StandardWEinsSP1RangeLabel.AutoSize = true;
            this.StandardWEinsSP1RangeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP1RangeLabel.Location = new System.Drawing.Point(104, 7);
            this.StandardWEinsSP1RangeLabel.Name = "StandardWEinsSP1RangeLabel";
            this.StandardWEinsSP1RangeLabel.Size = new System.Drawing.Size(95, 13);
            this.StandardWEinsSP1RangeLabel.TabIndex = 8;
            this.StandardWEinsSP1RangeLabel.Text = "[15 <= x <= 200]";
            // 
            // StandardWEinsSP2RangeLabel
            // 
            this.StandardWEinsSP2RangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.StandardWEinsSP2RangeLabel.AutoSize = true;
            this.StandardWEinsSP2RangeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP2RangeLabel.Location = new System.Drawing.Point(66, 34);
            this.StandardWEinsSP2RangeLabel.Name = "StandardWEinsSP2RangeLabel";
            this.StandardWEinsSP2RangeLabel.Size = new System.Drawing.Size(133, 13);
            this.StandardWEinsSP2RangeLabel.TabIndex = 9;
            this.StandardWEinsSP2RangeLabel.Text = "[Schutzfeld <= x <= 250]";
            // 
            // StandardWEinsSP2Eingabefeld
            // 
            this.StandardWEinsSP2Eingabefeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWEinsSP2Eingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP2Eingabefeld.Location = new System.Drawing.Point(205, 30);
            this.StandardWEinsSP2Eingabefeld.MaxLength = 3;
            this.StandardWEinsSP2Eingabefeld.Name = "StandardWEinsSP2Eingabefeld";
            this.StandardWEinsSP2Eingabefeld.Size = new System.Drawing.Size(38, 21);
            this.StandardWEinsSP2Eingabefeld.TabIndex = 2;
            this.StandardWEinsSP2Eingabefeld.Text = "200";
            this.StandardWEinsSP2Eingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StandardWEinsSP2Eingabefeld.TextChanged += new System.EventHandler(this.StandardWEinsSP2Eingabefeld_TextChanged);
            this.StandardWEinsSP2Eingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.StandardWEinsSP2Eingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            this.StandardWEinsSP2Eingabefeld.Leave += new System.EventHandler(this.StandardWEinsSP1Eingabefeld_Leave);
            // 
            // StandardWEinsSP1Eingabefeld
            // 
            this.StandardWEinsSP1Eingabefeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWEinsSP1Eingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsSP1Eingabefeld.Location = new System.Drawing.Point(205, 3);
            this.StandardWEinsSP1Eingabefeld.MaxLength = 3;
            this.StandardWEinsSP1Eingabefeld.Name = "StandardWEinsSP1Eingabefeld";
            this.StandardWEinsSP1Eingabefeld.Size = new System.Drawing.Size(38, 21);
            this.StandardWEinsSP1Eingabefeld.TabIndex = 1;
            this.StandardWEinsSP1Eingabefeld.Text = "200";
            this.StandardWEinsSP1Eingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StandardWEinsSP1Eingabefeld.TextChanged += new System.EventHandler(this.StandardWEinsSP1Eingabefeld_TextChanged);
            this.StandardWEinsSP1Eingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.StandardWEinsSP1Eingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            this.StandardWEinsSP1Eingabefeld.Leave += new System.EventHandler(this.StandardWEinsSP1Eingabefeld_Leave);
            // 
            // StandardWEinsBetriebsartFrame
            // 
            this.StandardWEinsBetriebsartFrame.Controls.Add(this.StandardBetriebsartWEinsErsatzPanel);
            this.StandardWEinsBetriebsartFrame.Controls.Add(this.StandardBetriebsartPanelWEins);
            this.StandardWEinsBetriebsartFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsBetriebsartFrame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StandardWEinsBetriebsartFrame.Location = new System.Drawing.Point(401, 20);
            this.StandardWEinsBetriebsartFrame.Name = "StandardWEinsBetriebsartFrame";
            this.StandardWEinsBetriebsartFrame.Size = new System.Drawing.Size(170, 151);
            this.StandardWEinsBetriebsartFrame.TabIndex = 1;
            this.StandardWEinsBetriebsartFrame.TabStop = false;
            this.StandardWEinsBetriebsartFrame.Text = "Schutzfeldreichweite";
            // 
            // StandardBetriebsartWEinsErsatzPanel
            // 
            this.StandardBetriebsartWEinsErsatzPanel.Controls.Add(this.StandardWEinsBetriebsartNurHauptachseLabel);
            this.StandardBetriebsartWEinsErsatzPanel.Controls.Add(this.StandardWEinsBetriebsartNormalLabel);
            this.StandardBetriebsartWEinsErsatzPanel.Location = new System.Drawing.Point(34, 28);
            this.StandardBetriebsartWEinsErsatzPanel.Name = "StandardBetriebsartWEinsErsatzPanel";
            this.StandardBetriebsartWEinsErsatzPanel.Size = new System.Drawing.Size(130, 90);
            this.StandardBetriebsartWEinsErsatzPanel.TabIndex = 6;
            // 
            // StandardWEinsBetriebsartNurHauptachseLabel
            // 
            this.StandardWEinsBetriebsartNurHauptachseLabel.AutoSize = true;
            this.StandardWEinsBetriebsartNurHauptachseLabel.Location = new System.Drawing.Point(0, 34);
            this.StandardWEinsBetriebsartNurHauptachseLabel.Name = "StandardWEinsBetriebsartNurHauptachseLabel";
            this.StandardWEinsBetriebsartNurHauptachseLabel.Size = new System.Drawing.Size(96, 26);
            this.StandardWEinsBetriebsartNurHauptachseLabel.TabIndex = 5;
            this.StandardWEinsBetriebsartNurHauptachseLabel.Text = "erweitert\r\n(nur Bezugsachse)";
            // 
            // StandardWEinsBetriebsartNormalLabel
            // 
            this.StandardWEinsBetriebsartNormalLabel.AutoSize = true;
            this.StandardWEinsBetriebsartNormalLabel.Location = new System.Drawing.Point(0, 10);
            this.StandardWEinsBetriebsartNormalLabel.Name = "StandardWEinsBetriebsartNormalLabel";
            this.StandardWEinsBetriebsartNormalLabel.Size = new System.Drawing.Size(39, 13);
            this.StandardWEinsBetriebsartNormalLabel.TabIndex = 4;
            this.StandardWEinsBetriebsartNormalLabel.Text = "normal";
            // 
            // StandardBetriebsartPanelWEins
            // 
            this.StandardBetriebsartPanelWEins.Controls.Add(this.StandardWEinsBetriebsartBereichNurHauptachseButton);
            this.StandardBetriebsartPanelWEins.Controls.Add(this.StandardWEinsBetriebsartBereichNormalButton);
            this.StandardBetriebsartPanelWEins.Location = new System.Drawing.Point(7, 29);
            this.StandardBetriebsartPanelWEins.Name = "StandardBetriebsartPanelWEins";
            this.StandardBetriebsartPanelWEins.Size = new System.Drawing.Size(160, 71);
            this.StandardBetriebsartPanelWEins.TabIndex = 1;
            // 
            // StandardWEinsBetriebsartBereichNurHauptachseButton
            // 
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.AutoSize = true;
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.Location = new System.Drawing.Point(11, 31);
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.Name = "StandardWEinsBetriebsartBereichNurHauptachseButton";
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.Size = new System.Drawing.Size(106, 17);
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.TabIndex = 2;
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.Text = "nur Bezugsachse";
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.UseVisualStyleBackColor = true;
            this.StandardWEinsBetriebsartBereichNurHauptachseButton.CheckedChanged += new System.EventHandler(this.StandardWEinsBetriebsartBereichNurHauptachseButton_CheckedChanged);
            // 
            // StandardWEinsBetriebsartBereichNormalButton
            // 
            this.StandardWEinsBetriebsartBereichNormalButton.AutoSize = true;
            this.StandardWEinsBetriebsartBereichNormalButton.Checked = true;
            this.StandardWEinsBetriebsartBereichNormalButton.Location = new System.Drawing.Point(11, 8);
            this.StandardWEinsBetriebsartBereichNormalButton.Name = "StandardWEinsBetriebsartBereichNormalButton";
            this.StandardWEinsBetriebsartBereichNormalButton.Size = new System.Drawing.Size(57, 17);
            this.StandardWEinsBetriebsartBereichNormalButton.TabIndex = 1;
            this.StandardWEinsBetriebsartBereichNormalButton.TabStop = true;
            this.StandardWEinsBetriebsartBereichNormalButton.Text = "normal";
            this.StandardWEinsBetriebsartBereichNormalButton.UseVisualStyleBackColor = true;
            this.StandardWEinsBetriebsartBereichNormalButton.CheckedChanged += new System.EventHandler(this.StandardWEinsBetriebsartBereichNormalButton_CheckedChanged);
            // 
            // StandardWEinsImageLabelSchutzfeld2
            // 
            this.StandardWEinsImageLabelSchutzfeld2.AutoSize = true;
            this.StandardWEinsImageLabelSchutzfeld2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsImageLabelSchutzfeld2.Location = new System.Drawing.Point(85, 129);
            this.StandardWEinsImageLabelSchutzfeld2.Name = "StandardWEinsImageLabelSchutzfeld2";
            this.StandardWEinsImageLabelSchutzfeld2.Size = new System.Drawing.Size(61, 14);
            this.StandardWEinsImageLabelSchutzfeld2.TabIndex = 9;
            this.StandardWEinsImageLabelSchutzfeld2.Text = "< 200 cm";
            // 
            // StandardWEinsImageLabelWarnfeld
            // 
            this.StandardWEinsImageLabelWarnfeld.AutoSize = true;
            this.StandardWEinsImageLabelWarnfeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsImageLabelWarnfeld.Location = new System.Drawing.Point(199, 106);
            this.StandardWEinsImageLabelWarnfeld.Name = "StandardWEinsImageLabelWarnfeld";
            this.StandardWEinsImageLabelWarnfeld.Size = new System.Drawing.Size(56, 14);
            this.StandardWEinsImageLabelWarnfeld.TabIndex = 8;
            this.StandardWEinsImageLabelWarnfeld.Text = "Warnfeld";
            // 
            // StandardWEinsImageLabelSchutzfeld
            // 
            this.StandardWEinsImageLabelSchutzfeld.AutoSize = true;
            this.StandardWEinsImageLabelSchutzfeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWEinsImageLabelSchutzfeld.Location = new System.Drawing.Point(82, 106);
            this.StandardWEinsImageLabelSchutzfeld.Name = "StandardWEinsImageLabelSchutzfeld";
            this.StandardWEinsImageLabelSchutzfeld.Size = new System.Drawing.Size(64, 14);
            this.StandardWEinsImageLabelSchutzfeld.TabIndex = 7;
            this.StandardWEinsImageLabelSchutzfeld.Text = "Schutzfeld";
            // 
            // Wandler1BetriebsartPictureBox
            // 
            this.Wandler1BetriebsartPictureBox.Image = global::ValneTro.Properties.Resources.Bereich_Schallfeld1Ber;
            this.Wandler1BetriebsartPictureBox.Location = new System.Drawing.Point(6, 20);
            this.Wandler1BetriebsartPictureBox.Name = "Wandler1BetriebsartPictureBox";
            this.Wandler1BetriebsartPictureBox.Size = new System.Drawing.Size(322, 83);
            this.Wandler1BetriebsartPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Wandler1BetriebsartPictureBox.TabIndex = 2;
            this.Wandler1BetriebsartPictureBox.TabStop = false;
            // 
            // AnmeldenTabPage
            // 
            this.AnmeldenTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.AnmeldenTabPage.Controls.Add(this.AnzeigeUndParametrierungLabel);
            this.AnmeldenTabPage.Controls.Add(this.nurAnzeigeLabel);
            this.AnmeldenTabPage.Controls.Add(this.Password1TextBoxPanel);
            this.AnmeldenTabPage.Controls.Add(this.Password2TextBoxPanel);
            this.AnmeldenTabPage.Controls.Add(this.WeiterButton);
            this.AnmeldenTabPage.Controls.Add(this.offlinePictureBox);
            this.AnmeldenTabPage.Controls.Add(this.OfflineRadioButton);
            this.AnmeldenTabPage.Controls.Add(this.password2PictureBox);
            this.AnmeldenTabPage.Controls.Add(this.password1PictureBox);
            this.AnmeldenTabPage.Controls.Add(this.Ebene2RadioButton);
            this.AnmeldenTabPage.Controls.Add(this.Ebene1RadioButton);
            this.AnmeldenTabPage.Controls.Add(this.AbmeldenButton);
            this.AnmeldenTabPage.Controls.Add(this.AnmeldenButton);
            this.AnmeldenTabPage.Location = new System.Drawing.Point(4, 25);
            this.AnmeldenTabPage.Name = "AnmeldenTabPage";
            this.AnmeldenTabPage.Size = new System.Drawing.Size(993, 587);
            this.AnmeldenTabPage.TabIndex = 7;
            this.AnmeldenTabPage.Text = " An- / Abmelden     ";
            // 
            // AnzeigeUndParametrierungLabel
            // 
            this.AnzeigeUndParametrierungLabel.AutoSize = true;
            this.AnzeigeUndParametrierungLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AnzeigeUndParametrierungLabel.Location = new System.Drawing.Point(602, 212);
            this.AnzeigeUndParametrierungLabel.Name = "AnzeigeUndParametrierungLabel";
            this.AnzeigeUndParametrierungLabel.Size = new System.Drawing.Size(143, 13);
            this.AnzeigeUndParametrierungLabel.TabIndex = 16;
            this.AnzeigeUndParametrierungLabel.Text = "Anzeige und Parametrierung";
            this.AnzeigeUndParametrierungLabel.Click += new System.EventHandler(this.label57_Click);
            // 
            // nurAnzeigeLabel
            // 
            this.nurAnzeigeLabel.AutoSize = true;
            this.nurAnzeigeLabel.Location = new System.Drawing.Point(602, 172);
            this.nurAnzeigeLabel.Name = "nurAnzeigeLabel";
            this.nurAnzeigeLabel.Size = new System.Drawing.Size(63, 13);
            this.nurAnzeigeLabel.TabIndex = 15;
            this.nurAnzeigeLabel.Text = "nur Anzeige";
            this.nurAnzeigeLabel.Click += new System.EventHandler(this.label56_Click);
            // 
            // Password1TextBoxPanel
            // 
            this.Password1TextBoxPanel.Controls.Add(this.PasswordEbene1TextBox);
            this.Password1TextBoxPanel.Location = new System.Drawing.Point(303, 165);
            this.Password1TextBoxPanel.Name = "Password1TextBoxPanel";
            this.Password1TextBoxPanel.Size = new System.Drawing.Size(266, 34);
            this.Password1TextBoxPanel.TabIndex = 14;
            this.Password1TextBoxPanel.Click += new System.EventHandler(this.Password1TextBoxPanel_Click);
            // 
            // PasswordEbene1TextBox
            // 
            this.PasswordEbene1TextBox.Enabled = false;
            this.PasswordEbene1TextBox.Location = new System.Drawing.Point(5, 4);
            this.PasswordEbene1TextBox.Name = "PasswordEbene1TextBox";
            this.PasswordEbene1TextBox.Size = new System.Drawing.Size(256, 20);
            this.PasswordEbene1TextBox.TabIndex = 2;
            this.PasswordEbene1TextBox.Text = "Passwort:";
            // 
            // Password2TextBoxPanel
            // 
            this.Password2TextBoxPanel.Controls.Add(this.PasswordEbene2TextBox);
            this.Password2TextBoxPanel.Location = new System.Drawing.Point(306, 207);
            this.Password2TextBoxPanel.Name = "Password2TextBoxPanel";
            this.Password2TextBoxPanel.Size = new System.Drawing.Size(264, 28);
            this.Password2TextBoxPanel.TabIndex = 13;
            this.Password2TextBoxPanel.Click += new System.EventHandler(this.Password2TextBoxPanel_Click);
            // 
            // PasswordEbene2TextBox
            // 
            this.PasswordEbene2TextBox.Enabled = false;
            this.PasswordEbene2TextBox.Location = new System.Drawing.Point(2, 2);
            this.PasswordEbene2TextBox.Name = "PasswordEbene2TextBox";
            this.PasswordEbene2TextBox.Size = new System.Drawing.Size(256, 20);
            this.PasswordEbene2TextBox.TabIndex = 4;
            this.PasswordEbene2TextBox.Text = "Passwort:";
            // 
            // WeiterButton
            // 
            this.WeiterButton.Location = new System.Drawing.Point(336, 392);
            this.WeiterButton.Name = "WeiterButton";
            this.WeiterButton.Size = new System.Drawing.Size(200, 23);
            this.WeiterButton.TabIndex = 0;
            this.WeiterButton.Text = "weiter";
            this.WeiterButton.UseVisualStyleBackColor = true;
            this.WeiterButton.Click += new System.EventHandler(this.WeiterButton_Click);
            // 
            // offlinePictureBox
            // 
            this.offlinePictureBox.Image = global::ValneTro.Properties.Resources.Offline;
            this.offlinePictureBox.Location = new System.Drawing.Point(570, 130);
            this.offlinePictureBox.Name = "offlinePictureBox";
            this.offlinePictureBox.Size = new System.Drawing.Size(26, 30);
            this.offlinePictureBox.TabIndex = 12;
            this.offlinePictureBox.TabStop = false;
        }
    }
}

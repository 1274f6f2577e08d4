namespace ValneTro
{
    public partial class mainForm
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.offlinePictureBox.Click += new System.EventHandler(this.offlinePictureBox_Click);
            // 
            // OfflineRadioButton
            // 
            this.OfflineRadioButton.AutoSize = true;
            this.OfflineRadioButton.Checked = true;
            this.OfflineRadioButton.Location = new System.Drawing.Point(237, 130);
            this.OfflineRadioButton.Name = "OfflineRadioButton";
            this.OfflineRadioButton.Size = new System.Drawing.Size(55, 17);
            this.OfflineRadioButton.TabIndex = 11;
            this.OfflineRadioButton.TabStop = true;
            this.OfflineRadioButton.Text = "Offline";
            this.OfflineRadioButton.UseVisualStyleBackColor = true;
            this.OfflineRadioButton.CheckedChanged += new System.EventHandler(this.OfflineRadioButton_CheckedChanged);
            // 
            // password2PictureBox
            // 
            this.password2PictureBox.Image = global::ValneTro.Properties.Resources.Level2_grey;
            this.password2PictureBox.Location = new System.Drawing.Point(570, 209);
            this.password2PictureBox.Name = "password2PictureBox";
            this.password2PictureBox.Size = new System.Drawing.Size(26, 27);
            this.password2PictureBox.TabIndex = 9;
            this.password2PictureBox.TabStop = false;
            this.password2PictureBox.Click += new System.EventHandler(this.password2PictureBox_Click);
            // 
            // password1PictureBox
            // 
            this.password1PictureBox.Image = global::ValneTro.Properties.Resources.Level1_grey;
            this.password1PictureBox.Location = new System.Drawing.Point(570, 170);
            this.password1PictureBox.Name = "password1PictureBox";
            this.password1PictureBox.Size = new System.Drawing.Size(26, 30);
            this.password1PictureBox.TabIndex = 8;
            this.password1PictureBox.TabStop = false;
            this.password1PictureBox.Click += new System.EventHandler(this.password1PictureBox_Click);
            // 
            // Ebene2RadioButton
            // 
            this.Ebene2RadioButton.AutoSize = true;
            this.Ebene2RadioButton.Location = new System.Drawing.Point(237, 210);
            this.Ebene2RadioButton.Name = "Ebene2RadioButton";
            this.Ebene2RadioButton.Size = new System.Drawing.Size(65, 17);
            this.Ebene2RadioButton.TabIndex = 7;
            this.Ebene2RadioButton.Text = "Ebene 2";
            this.Ebene2RadioButton.UseVisualStyleBackColor = true;
            this.Ebene2RadioButton.CheckedChanged += new System.EventHandler(this.Ebene2RadioButton_CheckedChanged);
            // 
            // Ebene1RadioButton
            // 
            this.Ebene1RadioButton.AutoSize = true;
            this.Ebene1RadioButton.Location = new System.Drawing.Point(237, 170);
            this.Ebene1RadioButton.Name = "Ebene1RadioButton";
            this.Ebene1RadioButton.Size = new System.Drawing.Size(65, 17);
            this.Ebene1RadioButton.TabIndex = 6;
            this.Ebene1RadioButton.Text = "Ebene 1";
            this.Ebene1RadioButton.UseVisualStyleBackColor = true;
            this.Ebene1RadioButton.CheckedChanged += new System.EventHandler(this.Ebene1RadioButton_CheckedChanged);
            // 
            // AbmeldenButton
            // 
            this.AbmeldenButton.Enabled = false;
            this.AbmeldenButton.Location = new System.Drawing.Point(336, 312);
            this.AbmeldenButton.Name = "AbmeldenButton";
            this.AbmeldenButton.Size = new System.Drawing.Size(200, 23);
            this.AbmeldenButton.TabIndex = 2;
            this.AbmeldenButton.Text = "Abmelden";
            this.AbmeldenButton.UseVisualStyleBackColor = true;
            this.AbmeldenButton.Click += new System.EventHandler(this.AbmeldenButton_Click);
            // 
            // AnmeldenButton
            // 
            this.AnmeldenButton.Enabled = false;
            this.AnmeldenButton.Location = new System.Drawing.Point(336, 263);
            this.AnmeldenButton.Name = "AnmeldenButton";
            this.AnmeldenButton.Size = new System.Drawing.Size(200, 23);
            this.AnmeldenButton.TabIndex = 1;
            this.AnmeldenButton.Text = "Anmelden";
            this.AnmeldenButton.UseVisualStyleBackColor = true;
            this.AnmeldenButton.Click += new System.EventHandler(this.AnmeldenButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.AnmeldenTabPage);
            this.tabControl1.Controls.Add(this.StandardTab);
            this.tabControl1.Controls.Add(this.ExpertenModusTab);
            this.tabControl1.Controls.Add(this.DiagnoseTabPage);
            this.tabControl1.Controls.Add(this.MultisensorikTabPage);
            this.tabControl1.Controls.Add(this.SchutzfeldTab);
            this.tabControl1.Controls.Add(this.ProtokollTab);
            this.tabControl1.Controls.Add(this.SystemTestTab);
            this.tabControl1.Controls.Add(this.Debug_USB);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(0, 26);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1001, 616);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(940, 630);
            this.ClientSize = new System.Drawing.Size(1001, 695);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "GarsaZa-safety";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Debug_USB.ResumeLayout(false);
            this.AddressPanel.ResumeLayout(false);
            this.AddressPanel.PerformLayout();
            this.RequestPanel.ResumeLayout(false);
            this.RequestPanel.PerformLayout();
            this.SystemTestTab.ResumeLayout(false);
            this.ProtokollTab.ResumeLayout(false);
            this.SchutzfeldTab.ResumeLayout(false);
            this.FreigabePanel.ResumeLayout(false);
            this.FreigabePanel.PerformLayout();
            this.FreigabeDistanzanzeigeWZweiGroupBox.ResumeLayout(false);
            this.FreigabeDistanzanzeigeWEinsGroupBox.ResumeLayout(false);
            this.MultisensorikTabPage.ResumeLayout(false);
            this.DiagnoseTabPage.ResumeLayout(false);
            this.DiagnoseWZweiGroupBox.ResumeLayout(false);
            this.DiagnoseWZweiGroupBox.PerformLayout();
            this.DiagnoseDistanceWZweiGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            this.DiagnoseWEinsWZweiGroupBox.ResumeLayout(false);
            this.DiagnoseWEinsWZweiGroupBox.PerformLayout();
            this.frameWandlerTest.ResumeLayout(false);
            this.DiagnoseWEinsWZweiTempTable.ResumeLayout(false);
            this.DiagnoseWEinsWZweiTempTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarririxLogoDiagnosePictureBox)).EndInit();
            this.DiagnoseWEinsWZweiAuswahlOszi.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.TableLayoutEchoRequestRepetitions.ResumeLayout(false);
            this.TableLayoutEchoRequestRepetitions.PerformLayout();
            this.DiagnoseWEinsGroupBox.ResumeLayout(false);
            this.DiagnoseWEinsGroupBox.PerformLayout();
            this.DiagnoseDistanceWEinsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ExpertenModusTab.ResumeLayout(false);
            this.ExpertenmodusWEinsWZweiGroupBox.ResumeLayout(false);
            this.ExpertenmodusWEinsWZweiGroupBox.PerformLayout();
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.ResumeLayout(false);
            this.BenutzerWEinsWZweiStoerungFrame.ResumeLayout(false);
            this.BenutzerWEinsWZweiStoerungFrame.PerformLayout();
            this.ExpertenWEinsWZweiTemKompensation.ResumeLayout(false);
            this.ExpertenWEinsWZweiTemKompensation.PerformLayout();
            this.ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.ResumeLayout(false);
            this.ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.PerformLayout();
            this.ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.ResumeLayout(false);
            this.ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.PerformLayout();
            this.ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.ResumeLayout(false);
            this.ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.PerformLayout();
            this.ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.ResumeLayout(false);
            this.ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.PerformLayout();
            this.ExpertenTempKompPanel.ResumeLayout(false);
            this.ExpertenTempKompPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarririxLogoExpertenPictureBox)).EndInit();
            this.ExpertenmodusWZweiGroupBox.ResumeLayout(false);
            this.ExpertenmodusWZweiGroupBox.PerformLayout();
            this.ExpertenWZweiSendespGroupBox.ResumeLayout(false);
            this.ExpertenWZweiSendeintensitaetErsatzPanel.ResumeLayout(false);
            this.ExpertenWZweiSendeintensitaetErsatzPanel.PerformLayout();
            this.ExpertenWZweiSendeintensitaetPanel.ResumeLayout(false);
            this.ExpertenWZweiSendeintensitaetPanel.PerformLayout();
            this.ExpertenWZweiTVGgroupBox.ResumeLayout(false);
            this.ExpertenWZweiTVGErsatzPanel.ResumeLayout(false);
            this.ExpertenWZweiTVGErsatzPanel.PerformLayout();
            this.ExpertenWZweiTVGPanel.ResumeLayout(false);
            this.ExpertenWZweiTVGPanel.PerformLayout();
            this.ExpertenmodusWEinsGroupBox.ResumeLayout(false);
            this.ExpertenmodusWEinsGroupBox.PerformLayout();
            this.ExpertenWEinsTVGgroupBox.ResumeLayout(false);
            this.ExpertenWEinsTVGErsatzPanel.ResumeLayout(false);
            this.ExpertenWEinsTVGErsatzPanel.PerformLayout();
            this.ExpertenWEinsTVGPanel.ResumeLayout(false);
            this.ExpertenWEinsTVGPanel.PerformLayout();
            this.ExpertenWEinsSendespGroupBox.ResumeLayout(false);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.ResumeLayout(false);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.PerformLayout();
            this.ExpertenWEinsSendeintensitaetPanel.ResumeLayout(false);
            this.ExpertenWEinsSendeintensitaetPanel.PerformLayout();
            this.StandardTab.ResumeLayout(false);
            this.StandardWZweiGroupBox.ResumeLayout(false);
            this.StandardWZweiGroupBox.PerformLayout();
            this.StandardWZweiBereichsaufteilung.ResumeLayout(false);
            this.StandardWZweiBereichsaufteilung.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.StandardWZweiBetriebsartFrame.ResumeLayout(false);
            this.StandardBetriebsartWZweiErsatzPanel.ResumeLayout(false);
            this.StandardBetriebsartWZweiErsatzPanel.PerformLayout();
            this.StandardBetriebsartPanelWZwei.ResumeLayout(false);
            this.StandardBetriebsartPanelWZwei.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Wandler2BetriebsartPictureBox)).EndInit();
            this.StandardWEinsWZwei.ResumeLayout(false);
            this.StandardWEinsWZwei.PerformLayout();
            this.StandardWEinsWZweiPowerOn.ResumeLayout(false);
            this.StandardPowerOnErsatzPanel.ResumeLayout(false);
            this.StandardPowerOnErsatzPanel.PerformLayout();
            this.StandardPowerOnPanel.ResumeLayout(false);
            this.StandardPowerOnPanel.PerformLayout();
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.ResumeLayout(false);
            this.StandardWEinsWZweiAutomWiederanlaufGroupBox.PerformLayout();
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.ResumeLayout(false);
            this.StandardWEinsWZweiOSSDVerdrahtungGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GarririxLogoStandardPictureBox)).EndInit();
            this.StandardWEinsWZweiMeldeausgaenge.ResumeLayout(false);
            this.StandardMeldeausgaengeErsatzPanel.ResumeLayout(false);
            this.StandardMeldeausgaengeErsatzPanel.PerformLayout();
            this.StandardMeldeausgaengePanel.ResumeLayout(false);
            this.StandardMeldeausgaengePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrossesBild)).EndInit();
            this.StandardWEinsGroupBox.ResumeLayout(false);
            this.StandardWEinsGroupBox.PerformLayout();
            this.StandardWEinsBereichsaufteilung.ResumeLayout(false);
            this.StandardWEinsBereichsaufteilung.PerformLayout();
            this.StandardWEinsAreasTable.ResumeLayout(false);
            this.StandardWEinsAreasTable.PerformLayout();
            this.StandardWEinsBereichsaufteilungTable.ResumeLayout(false);
            this.StandardWEinsBereichsaufteilungTable.PerformLayout();
            this.StandardWEinsBetriebsartFrame.ResumeLayout(false);
            this.StandardBetriebsartWEinsErsatzPanel.ResumeLayout(false);
            this.StandardBetriebsartWEinsErsatzPanel.PerformLayout();
            this.StandardBetriebsartPanelWEins.ResumeLayout(false);
            this.StandardBetriebsartPanelWEins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Wandler1BetriebsartPictureBox)).EndInit();
            this.AnmeldenTabPage.ResumeLayout(false);
            this.AnmeldenTabPage.PerformLayout();
            this.Password1TextBoxPanel.ResumeLayout(false);
            this.Password1TextBoxPanel.PerformLayout();
            this.Password2TextBoxPanel.ResumeLayout(false);
            this.Password2TextBoxPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offlinePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.password2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.password1PictureBox)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

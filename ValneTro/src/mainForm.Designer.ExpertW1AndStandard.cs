/*
 * Sets layout, default values and event handlers for the expert and standard transducer controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Management;

namespace ValneTro
{
	public partial class mainForm
	{
        /// <summary>
        /// Both SP input fields of Wandler 2 share the same Leave handler.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // label21
            // 
            this.label21.Text = "[1 .. 10]";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWZweiEmpfindlichkeitTextfeld1
            // 
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.AutoSize = true;
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.Location = new System.Drawing.Point(8, 68);
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.Name = "BenutzerWZweiEmpfindlichkeitTextfeld1";
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.Size = new System.Drawing.Size(77, 13);
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.TabIndex = 37;
            this.BenutzerWZweiEmpfindlichkeitTextfeld1.Text = "Empfindlichkeit";
            // 
            // ExpertenWZweiVerstaerkungEingabefeld
            // 
            this.ExpertenWZweiVerstaerkungEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWZweiVerstaerkungEingabefeld.Location = new System.Drawing.Point(196, 38);
            this.ExpertenWZweiVerstaerkungEingabefeld.MaxLength = 2;
            this.ExpertenWZweiVerstaerkungEingabefeld.Name = "ExpertenWZweiVerstaerkungEingabefeld";
            this.ExpertenWZweiVerstaerkungEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWZweiVerstaerkungEingabefeld.TabIndex = 1;
            this.ExpertenWZweiVerstaerkungEingabefeld.Text = "5";
            this.ExpertenWZweiVerstaerkungEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWZweiVerstaerkungEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWZweiVerstaerkungEingabefeld_TextChanged);
            this.ExpertenWZweiVerstaerkungEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWZweiVerstaerkungEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(107, 41);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(76, 13);
            this.label23.TabIndex = 35;
            this.label23.Text = "[1 .. 10]";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWZweiVerstaerkungTextfeld1
            // 
            this.BenutzerWZweiVerstaerkungTextfeld1.AutoSize = true;
            this.BenutzerWZweiVerstaerkungTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWZweiVerstaerkungTextfeld1.Location = new System.Drawing.Point(8, 41);
            this.BenutzerWZweiVerstaerkungTextfeld1.Name = "BenutzerWZweiVerstaerkungTextfeld1";
            this.BenutzerWZweiVerstaerkungTextfeld1.Size = new System.Drawing.Size(88, 13);
            this.BenutzerWZweiVerstaerkungTextfeld1.TabIndex = 34;
            this.BenutzerWZweiVerstaerkungTextfeld1.Text = "Echoverstärkung";
            // 
            // ExpertenmodusWEinsGroupBox
            // 
            this.ExpertenmodusWEinsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsHystereseUnitLabel);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsEchoverbreiterungUnitLabel);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsNahfeldUnitLabel);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsMehrfachscanTextfeld3);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsEinschaltverzTextfeld3);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsTVGgroupBox);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsSendespGroupBox);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsHystereseEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsHystereseTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsHystereseTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsEchoverbreiterungTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsEchoverbreiterungEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsEchoverbreiterungTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsNahfeldEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsNahfeldTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsNahfeldTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsEinschaltverzEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsEinschaltverzTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsEinschaltverzTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsMehrfachscanEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsMehrfachscanTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsMehrfachscanTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsEmpfindlichkeitEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsEmpfindlichkeitTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsEmpfindlichkeitTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.ExpertenWEinsVerstaerkungEingabefeld);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsVerstaerkungTextfeld2);
            this.ExpertenmodusWEinsGroupBox.Controls.Add(this.BenutzerWEinsVerstaerkungTextfeld1);
            this.ExpertenmodusWEinsGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ExpertenmodusWEinsGroupBox.Location = new System.Drawing.Point(8, 6);
            this.ExpertenmodusWEinsGroupBox.MinimumSize = new System.Drawing.Size(920, 182);
            this.ExpertenmodusWEinsGroupBox.Name = "ExpertenmodusWEinsGroupBox";
            this.ExpertenmodusWEinsGroupBox.Size = new System.Drawing.Size(920, 186);
            this.ExpertenmodusWEinsGroupBox.TabIndex = 0;
            this.ExpertenmodusWEinsGroupBox.TabStop = false;
            this.ExpertenmodusWEinsGroupBox.Text = "Wandler 1";
            // 
            // ExpertenWEinsHystereseUnitLabel
            // 
            this.ExpertenWEinsHystereseUnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsHystereseUnitLabel.Location = new System.Drawing.Point(596, 92);
            this.ExpertenWEinsHystereseUnitLabel.Name = "ExpertenWEinsHystereseUnitLabel";
            this.ExpertenWEinsHystereseUnitLabel.Size = new System.Drawing.Size(75, 18);
            this.ExpertenWEinsHystereseUnitLabel.TabIndex = 66;
            this.ExpertenWEinsHystereseUnitLabel.Text = "cm";
            this.ExpertenWEinsHystereseUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExpertenWEinsEchoverbreiterungUnitLabel
            // 
            this.ExpertenWEinsEchoverbreiterungUnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsEchoverbreiterungUnitLabel.Location = new System.Drawing.Point(596, 65);
            this.ExpertenWEinsEchoverbreiterungUnitLabel.Name = "ExpertenWEinsEchoverbreiterungUnitLabel";
            this.ExpertenWEinsEchoverbreiterungUnitLabel.Size = new System.Drawing.Size(75, 18);
            this.ExpertenWEinsEchoverbreiterungUnitLabel.TabIndex = 65;
            this.ExpertenWEinsEchoverbreiterungUnitLabel.Text = "cm";
            this.ExpertenWEinsEchoverbreiterungUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExpertenWEinsNahfeldUnitLabel
            // 
            this.ExpertenWEinsNahfeldUnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsNahfeldUnitLabel.Location = new System.Drawing.Point(596, 38);
            this.ExpertenWEinsNahfeldUnitLabel.Name = "ExpertenWEinsNahfeldUnitLabel";
            this.ExpertenWEinsNahfeldUnitLabel.Size = new System.Drawing.Size(75, 18);
            this.ExpertenWEinsNahfeldUnitLabel.TabIndex = 64;
            this.ExpertenWEinsNahfeldUnitLabel.Text = "cm";
            this.ExpertenWEinsNahfeldUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExpertenWEinsMehrfachscanTextfeld3
            // 
            this.ExpertenWEinsMehrfachscanTextfeld3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsMehrfachscanTextfeld3.Location = new System.Drawing.Point(257, 92);
            this.ExpertenWEinsMehrfachscanTextfeld3.Name = "ExpertenWEinsMehrfachscanTextfeld3";
            this.ExpertenWEinsMehrfachscanTextfeld3.Size = new System.Drawing.Size(51, 18);
            this.ExpertenWEinsMehrfachscanTextfeld3.TabIndex = 64;
            this.ExpertenWEinsMehrfachscanTextfeld3.Text = "~= 0,3 s";
            this.ExpertenWEinsMehrfachscanTextfeld3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExpertenWEinsEinschaltverzTextfeld3
            // 
            this.ExpertenWEinsEinschaltverzTextfeld3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsEinschaltverzTextfeld3.Location = new System.Drawing.Point(257, 119);
            this.ExpertenWEinsEinschaltverzTextfeld3.Name = "ExpertenWEinsEinschaltverzTextfeld3";
            this.ExpertenWEinsEinschaltverzTextfeld3.Size = new System.Drawing.Size(51, 18);
            this.ExpertenWEinsEinschaltverzTextfeld3.TabIndex = 33;
            this.ExpertenWEinsEinschaltverzTextfeld3.Text = "~= 0,3 s";
            this.ExpertenWEinsEinschaltverzTextfeld3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExpertenWEinsTVGgroupBox
            // 
            this.ExpertenWEinsTVGgroupBox.Controls.Add(this.ExpertenWEinsTVGErsatzPanel);
            this.ExpertenWEinsTVGgroupBox.Controls.Add(this.ExpertenWEinsTVGPanel);
            this.ExpertenWEinsTVGgroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsTVGgroupBox.Location = new System.Drawing.Point(802, 16);
            this.ExpertenWEinsTVGgroupBox.Name = "ExpertenWEinsTVGgroupBox";
            this.ExpertenWEinsTVGgroupBox.Size = new System.Drawing.Size(110, 79);
            this.ExpertenWEinsTVGgroupBox.TabIndex = 9;
            this.ExpertenWEinsTVGgroupBox.TabStop = false;
            this.ExpertenWEinsTVGgroupBox.Text = "Time Variable Gain";
            // 
            // ExpertenWEinsTVGErsatzPanel
            // 
            this.ExpertenWEinsTVGErsatzPanel.Controls.Add(this.label51);
            this.ExpertenWEinsTVGErsatzPanel.Controls.Add(this.label50);
            this.ExpertenWEinsTVGErsatzPanel.Location = new System.Drawing.Point(26, 20);
            this.ExpertenWEinsTVGErsatzPanel.Name = "ExpertenWEinsTVGErsatzPanel";
            this.ExpertenWEinsTVGErsatzPanel.Size = new System.Drawing.Size(57, 50);
            this.ExpertenWEinsTVGErsatzPanel.TabIndex = 2;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(0, 6);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(32, 13);
            this.label51.TabIndex = 3;
            this.label51.Text = "TVG1";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(0, 33);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(32, 13);
            this.label50.TabIndex = 2;
            this.label50.Text = "TVG2";
            // 
            // ExpertenWEinsTVGPanel
            // 
            this.ExpertenWEinsTVGPanel.Controls.Add(this.ExpertenWEinsTVG2RadioButton);
            this.ExpertenWEinsTVGPanel.Controls.Add(this.ExpertenWEinsTVG1RadioButton);
            this.ExpertenWEinsTVGPanel.Location = new System.Drawing.Point(7, 17);
            this.ExpertenWEinsTVGPanel.Name = "ExpertenWEinsTVGPanel";
            this.ExpertenWEinsTVGPanel.Size = new System.Drawing.Size(68, 53);
            this.ExpertenWEinsTVGPanel.TabIndex = 1;
            // 
            // ExpertenWEinsTVG2RadioButton
            // 
            this.ExpertenWEinsTVG2RadioButton.AutoSize = true;
            this.ExpertenWEinsTVG2RadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsTVG2RadioButton.Location = new System.Drawing.Point(3, 34);
            this.ExpertenWEinsTVG2RadioButton.Name = "ExpertenWEinsTVG2RadioButton";
            this.ExpertenWEinsTVG2RadioButton.Size = new System.Drawing.Size(50, 17);
            this.ExpertenWEinsTVG2RadioButton.TabIndex = 1;
            this.ExpertenWEinsTVG2RadioButton.Text = "TVG2";
            this.ExpertenWEinsTVG2RadioButton.UseVisualStyleBackColor = true;
            this.ExpertenWEinsTVG2RadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsTVG2RadioButton_CheckedChanged);
            // 
            // ExpertenWEinsTVG1RadioButton
            // 
            this.ExpertenWEinsTVG1RadioButton.AutoSize = true;
            this.ExpertenWEinsTVG1RadioButton.Checked = true;
            this.ExpertenWEinsTVG1RadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsTVG1RadioButton.Location = new System.Drawing.Point(3, 7);
            this.ExpertenWEinsTVG1RadioButton.Name = "ExpertenWEinsTVG1RadioButton";
            this.ExpertenWEinsTVG1RadioButton.Size = new System.Drawing.Size(50, 17);
            this.ExpertenWEinsTVG1RadioButton.TabIndex = 0;
            this.ExpertenWEinsTVG1RadioButton.TabStop = true;
            this.ExpertenWEinsTVG1RadioButton.Text = "TVG1";
            this.ExpertenWEinsTVG1RadioButton.UseVisualStyleBackColor = true;
            this.ExpertenWEinsTVG1RadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsTVG1RadioButton_CheckedChanged);
            // 
            // ExpertenWEinsSendespGroupBox
            // 
            this.ExpertenWEinsSendespGroupBox.Controls.Add(this.ExpertenWEinsSendeintensitaetErsatzPanel);
            this.ExpertenWEinsSendespGroupBox.Controls.Add(this.ExpertenWEinsSendeintensitaetPanel);
            this.ExpertenWEinsSendespGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsSendespGroupBox.Location = new System.Drawing.Point(671, 16);
            this.ExpertenWEinsSendespGroupBox.Name = "ExpertenWEinsSendespGroupBox";
            this.ExpertenWEinsSendespGroupBox.Size = new System.Drawing.Size(126, 138);
            this.ExpertenWEinsSendespGroupBox.TabIndex = 8;
            this.ExpertenWEinsSendespGroupBox.TabStop = false;
            this.ExpertenWEinsSendespGroupBox.Text = "Sendeintensität";
            // 
            // ExpertenWEinsSendeintensitaetErsatzPanel
            // 
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetKleinLabel);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetMittelLabel);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetHochLabel);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Controls.Add(this.ExpertenWEinsSendeintensMaximumLabel);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Location = new System.Drawing.Point(26, 20);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Name = "ExpertenWEinsSendeintensitaetErsatzPanel";
            this.ExpertenWEinsSendeintensitaetErsatzPanel.Size = new System.Drawing.Size(73, 112);
            this.ExpertenWEinsSendeintensitaetErsatzPanel.TabIndex = 5;
            // 
            // ExpertenWEinsSendeintensitaetKleinLabel
            // 
            this.ExpertenWEinsSendeintensitaetKleinLabel.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetKleinLabel.Location = new System.Drawing.Point(0, 87);
            this.ExpertenWEinsSendeintensitaetKleinLabel.Name = "ExpertenWEinsSendeintensitaetKleinLabel";
            this.ExpertenWEinsSendeintensitaetKleinLabel.Size = new System.Drawing.Size(28, 13);
            this.ExpertenWEinsSendeintensitaetKleinLabel.TabIndex = 3;
            this.ExpertenWEinsSendeintensitaetKleinLabel.Text = "klein";
            // 
            // ExpertenWEinsSendeintensitaetMittelLabel
            // 
            this.ExpertenWEinsSendeintensitaetMittelLabel.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetMittelLabel.Location = new System.Drawing.Point(0, 59);
            this.ExpertenWEinsSendeintensitaetMittelLabel.Name = "ExpertenWEinsSendeintensitaetMittelLabel";
            this.ExpertenWEinsSendeintensitaetMittelLabel.Size = new System.Drawing.Size(33, 13);
            this.ExpertenWEinsSendeintensitaetMittelLabel.TabIndex = 2;
            this.ExpertenWEinsSendeintensitaetMittelLabel.Text = "mittel";
            // 
            // ExpertenWEinsSendeintensitaetHochLabel
            // 
            this.ExpertenWEinsSendeintensitaetHochLabel.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetHochLabel.Location = new System.Drawing.Point(0, 33);
            this.ExpertenWEinsSendeintensitaetHochLabel.Name = "ExpertenWEinsSendeintensitaetHochLabel";
            this.ExpertenWEinsSendeintensitaetHochLabel.Size = new System.Drawing.Size(30, 13);
            this.ExpertenWEinsSendeintensitaetHochLabel.TabIndex = 1;
            this.ExpertenWEinsSendeintensitaetHochLabel.Text = "hoch";
            // 
            // ExpertenWEinsSendeintensMaximumLabel
            // 
            this.ExpertenWEinsSendeintensMaximumLabel.AutoSize = true;
            this.ExpertenWEinsSendeintensMaximumLabel.Location = new System.Drawing.Point(0, 5);
            this.ExpertenWEinsSendeintensMaximumLabel.Name = "ExpertenWEinsSendeintensMaximumLabel";
            this.ExpertenWEinsSendeintensMaximumLabel.Size = new System.Drawing.Size(45, 13);
            this.ExpertenWEinsSendeintensMaximumLabel.TabIndex = 0;
            this.ExpertenWEinsSendeintensMaximumLabel.Text = "maximal";
            // 
            // ExpertenWEinsSendeintensitaetPanel
            // 
            this.ExpertenWEinsSendeintensitaetPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetMaximalRadioButton);
            this.ExpertenWEinsSendeintensitaetPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetHochRadioButton);
            this.ExpertenWEinsSendeintensitaetPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetMittelRadioButton);
            this.ExpertenWEinsSendeintensitaetPanel.Controls.Add(this.ExpertenWEinsSendeintensitaetKleinRadioButton);
            this.ExpertenWEinsSendeintensitaetPanel.Location = new System.Drawing.Point(7, 16);
            this.ExpertenWEinsSendeintensitaetPanel.Name = "ExpertenWEinsSendeintensitaetPanel";
            this.ExpertenWEinsSendeintensitaetPanel.Size = new System.Drawing.Size(78, 108);
            this.ExpertenWEinsSendeintensitaetPanel.TabIndex = 1;
            // 
            // ExpertenWEinsSendeintensitaetMaximalRadioButton
            // 
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.Checked = true;
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.Location = new System.Drawing.Point(3, 7);
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.Name = "ExpertenWEinsSendeintensitaetMaximalRadioButton";
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.Size = new System.Drawing.Size(63, 17);
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.TabIndex = 3;
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.TabStop = true;
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.Text = "maximal";
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.UseVisualStyleBackColor = true;
            this.ExpertenWEinsSendeintensitaetMaximalRadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsSendeintensitaetMaximalRadioButton_CheckedChanged);
            // 
            // ExpertenWEinsSendeintensitaetHochRadioButton
            // 
            this.ExpertenWEinsSendeintensitaetHochRadioButton.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetHochRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsSendeintensitaetHochRadioButton.Location = new System.Drawing.Point(3, 35);
            this.ExpertenWEinsSendeintensitaetHochRadioButton.Name = "ExpertenWEinsSendeintensitaetHochRadioButton";
            this.ExpertenWEinsSendeintensitaetHochRadioButton.Size = new System.Drawing.Size(48, 17);
            this.ExpertenWEinsSendeintensitaetHochRadioButton.TabIndex = 2;
            this.ExpertenWEinsSendeintensitaetHochRadioButton.Text = "hoch";
            this.ExpertenWEinsSendeintensitaetHochRadioButton.UseVisualStyleBackColor = true;
            this.ExpertenWEinsSendeintensitaetHochRadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsSendeintensitaetHochRadioButton_CheckedChanged);
            // 
            // ExpertenWEinsSendeintensitaetMittelRadioButton
            // 
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.Location = new System.Drawing.Point(3, 61);
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.Name = "ExpertenWEinsSendeintensitaetMittelRadioButton";
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.Size = new System.Drawing.Size(51, 17);
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.TabIndex = 1;
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.Text = "mittel";
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.UseVisualStyleBackColor = true;
            this.ExpertenWEinsSendeintensitaetMittelRadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsSendeintensitaetMittelRadioButton_CheckedChanged);
            // 
            // ExpertenWEinsSendeintensitaetKleinRadioButton
            // 
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.AutoSize = true;
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.Location = new System.Drawing.Point(3, 89);
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.Name = "ExpertenWEinsSendeintensitaetKleinRadioButton";
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.Size = new System.Drawing.Size(46, 17);
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.TabIndex = 0;
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.Text = "klein";
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.UseVisualStyleBackColor = true;
            this.ExpertenWEinsSendeintensitaetKleinRadioButton.CheckedChanged += new System.EventHandler(this.ExpertenWEinsSendeintensitaetKleinRadioButton_CheckedChanged);
            // 
            // ExpertenWEinsHystereseEingabefeld
            // 
            this.ExpertenWEinsHystereseEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsHystereseEingabefeld.Location = new System.Drawing.Point(535, 92);
            this.ExpertenWEinsHystereseEingabefeld.MaxLength = 2;
            this.ExpertenWEinsHystereseEingabefeld.Name = "ExpertenWEinsHystereseEingabefeld";
            this.ExpertenWEinsHystereseEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsHystereseEingabefeld.TabIndex = 7;
            this.ExpertenWEinsHystereseEingabefeld.Text = "0";
            this.ExpertenWEinsHystereseEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsHystereseEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsHystereseEingabefeld_TextChanged);
            this.ExpertenWEinsHystereseEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsHystereseEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsHystereseTextfeld2
            // 
            this.BenutzerWEinsHystereseTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsHystereseTextfeld2.Location = new System.Drawing.Point(437, 93);
            this.BenutzerWEinsHystereseTextfeld2.Name = "BenutzerWEinsHystereseTextfeld2";
            this.BenutzerWEinsHystereseTextfeld2.Size = new System.Drawing.Size(84, 15);
            this.BenutzerWEinsHystereseTextfeld2.TabIndex = 28;
            this.BenutzerWEinsHystereseTextfeld2.Text = "[0 ... (SP1/10)]";
            this.BenutzerWEinsHystereseTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWEinsHystereseTextfeld1
            // 
            this.BenutzerWEinsHystereseTextfeld1.AutoSize = true;
            this.BenutzerWEinsHystereseTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsHystereseTextfeld1.Location = new System.Drawing.Point(325, 95);
            this.BenutzerWEinsHystereseTextfeld1.Name = "BenutzerWEinsHystereseTextfeld1";
            this.BenutzerWEinsHystereseTextfeld1.Size = new System.Drawing.Size(56, 13);
            this.BenutzerWEinsHystereseTextfeld1.TabIndex = 27;
            this.BenutzerWEinsHystereseTextfeld1.Text = "Hysterese";
            // 
            // BenutzerWEinsEchoverbreiterungTextfeld1
            // 
            this.BenutzerWEinsEchoverbreiterungTextfeld1.AutoSize = true;
            this.BenutzerWEinsEchoverbreiterungTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsEchoverbreiterungTextfeld1.Location = new System.Drawing.Point(325, 69);
            this.BenutzerWEinsEchoverbreiterungTextfeld1.Name = "BenutzerWEinsEchoverbreiterungTextfeld1";
            this.BenutzerWEinsEchoverbreiterungTextfeld1.Size = new System.Drawing.Size(111, 13);
            this.BenutzerWEinsEchoverbreiterungTextfeld1.TabIndex = 23;
            this.BenutzerWEinsEchoverbreiterungTextfeld1.Text = "Echoverbreiterung ab";
            // 
            // ExpertenWEinsEchoverbreiterungEingabefeld
            // 
            this.ExpertenWEinsEchoverbreiterungEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsEchoverbreiterungEingabefeld.Location = new System.Drawing.Point(535, 65);
            this.ExpertenWEinsEchoverbreiterungEingabefeld.MaxLength = 3;
            this.ExpertenWEinsEchoverbreiterungEingabefeld.Name = "ExpertenWEinsEchoverbreiterungEingabefeld";
            this.ExpertenWEinsEchoverbreiterungEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsEchoverbreiterungEingabefeld.TabIndex = 6;
            this.ExpertenWEinsEchoverbreiterungEingabefeld.Text = "50";
            this.ExpertenWEinsEchoverbreiterungEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsEchoverbreiterungEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsEchoverbreiterungEingabefeld_TextChanged);
            this.ExpertenWEinsEchoverbreiterungEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsEchoverbreiterungEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsEchoverbreiterungTextfeld2
            // 
            this.BenutzerWEinsEchoverbreiterungTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsEchoverbreiterungTextfeld2.Location = new System.Drawing.Point(444, 68);
            this.BenutzerWEinsEchoverbreiterungTextfeld2.Name = "BenutzerWEinsEchoverbreiterungTextfeld2";
            this.BenutzerWEinsEchoverbreiterungTextfeld2.Size = new System.Drawing.Size(77, 15);
            this.BenutzerWEinsEchoverbreiterungTextfeld2.TabIndex = 25;
            this.BenutzerWEinsEchoverbreiterungTextfeld2.Text = "[15 .. SP2]";
            this.BenutzerWEinsEchoverbreiterungTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ExpertenWEinsNahfeldEingabefeld
            // 
            this.ExpertenWEinsNahfeldEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsNahfeldEingabefeld.Location = new System.Drawing.Point(535, 38);
            this.ExpertenWEinsNahfeldEingabefeld.MaxLength = 3;
            this.ExpertenWEinsNahfeldEingabefeld.Name = "ExpertenWEinsNahfeldEingabefeld";
            this.ExpertenWEinsNahfeldEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsNahfeldEingabefeld.TabIndex = 5;
            this.ExpertenWEinsNahfeldEingabefeld.Text = "1";
            this.ExpertenWEinsNahfeldEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsNahfeldEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsNahfeldEingabefeld_TextChanged);
            this.ExpertenWEinsNahfeldEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsNahfeldEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsNahfeldTextfeld2
            // 
            this.BenutzerWEinsNahfeldTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsNahfeldTextfeld2.Location = new System.Drawing.Point(444, 41);
            this.BenutzerWEinsNahfeldTextfeld2.Name = "BenutzerWEinsNahfeldTextfeld2";
            this.BenutzerWEinsNahfeldTextfeld2.Size = new System.Drawing.Size(77, 15);
            this.BenutzerWEinsNahfeldTextfeld2.TabIndex = 22;
            this.BenutzerWEinsNahfeldTextfeld2.Text = "[1 .. 100]";
            this.BenutzerWEinsNahfeldTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWEinsNahfeldTextfeld1
            // 
            this.BenutzerWEinsNahfeldTextfeld1.AutoSize = true;
            this.BenutzerWEinsNahfeldTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsNahfeldTextfeld1.Location = new System.Drawing.Point(325, 41);
            this.BenutzerWEinsNahfeldTextfeld1.Name = "BenutzerWEinsNahfeldTextfeld1";
            this.BenutzerWEinsNahfeldTextfeld1.Size = new System.Drawing.Size(60, 13);
            this.BenutzerWEinsNahfeldTextfeld1.TabIndex = 21;
            this.BenutzerWEinsNahfeldTextfeld1.Text = "Nahfeld bis";
            // 
            // ExpertenWEinsEinschaltverzEingabefeld
            // 
            this.ExpertenWEinsEinschaltverzEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsEinschaltverzEingabefeld.Location = new System.Drawing.Point(196, 119);
            this.ExpertenWEinsEinschaltverzEingabefeld.MaxLength = 3;
            this.ExpertenWEinsEinschaltverzEingabefeld.Name = "ExpertenWEinsEinschaltverzEingabefeld";
            this.ExpertenWEinsEinschaltverzEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsEinschaltverzEingabefeld.TabIndex = 4;
            this.ExpertenWEinsEinschaltverzEingabefeld.Text = "30";
            this.ExpertenWEinsEinschaltverzEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsEinschaltverzEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsEinschaltverzEingabefeld_TextChanged);
            this.ExpertenWEinsEinschaltverzEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsEinschaltverzEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsEinschaltverzTextfeld2
            // 
            this.BenutzerWEinsEinschaltverzTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsEinschaltverzTextfeld2.Location = new System.Drawing.Point(117, 122);
            this.BenutzerWEinsEinschaltverzTextfeld2.Name = "BenutzerWEinsEinschaltverzTextfeld2";
            this.BenutzerWEinsEinschaltverzTextfeld2.Size = new System.Drawing.Size(66, 15);
            this.BenutzerWEinsEinschaltverzTextfeld2.TabIndex = 19;
            this.BenutzerWEinsEinschaltverzTextfeld2.Text = "[10 .. 100]";
            this.BenutzerWEinsEinschaltverzTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWEinsEinschaltverzTextfeld1
            // 
            this.BenutzerWEinsEinschaltverzTextfeld1.AutoSize = true;
            this.BenutzerWEinsEinschaltverzTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsEinschaltverzTextfeld1.Location = new System.Drawing.Point(8, 122);
            this.BenutzerWEinsEinschaltverzTextfeld1.Name = "BenutzerWEinsEinschaltverzTextfeld1";
            this.BenutzerWEinsEinschaltverzTextfeld1.Size = new System.Drawing.Size(110, 13);
            this.BenutzerWEinsEinschaltverzTextfeld1.TabIndex = 18;
            this.BenutzerWEinsEinschaltverzTextfeld1.Text = "Einschaltverzögerung";
            // 
            // ExpertenWEinsMehrfachscanEingabefeld
            // 
            this.ExpertenWEinsMehrfachscanEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsMehrfachscanEingabefeld.Location = new System.Drawing.Point(196, 92);
            this.ExpertenWEinsMehrfachscanEingabefeld.MaxLength = 2;
            this.ExpertenWEinsMehrfachscanEingabefeld.Name = "ExpertenWEinsMehrfachscanEingabefeld";
            this.ExpertenWEinsMehrfachscanEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsMehrfachscanEingabefeld.TabIndex = 3;
            this.ExpertenWEinsMehrfachscanEingabefeld.Text = "3";
            this.ExpertenWEinsMehrfachscanEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsMehrfachscanEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsMehrfachscanEingabefeld_TextChanged);
            this.ExpertenWEinsMehrfachscanEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsMehrfachscanEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsMehrfachscanTextfeld2
            // 
            this.BenutzerWEinsMehrfachscanTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsMehrfachscanTextfeld2.Location = new System.Drawing.Point(94, 95);
            this.BenutzerWEinsMehrfachscanTextfeld2.Name = "BenutzerWEinsMehrfachscanTextfeld2";
            this.BenutzerWEinsMehrfachscanTextfeld2.Size = new System.Drawing.Size(88, 13);
            this.BenutzerWEinsMehrfachscanTextfeld2.TabIndex = 16;
            this.BenutzerWEinsMehrfachscanTextfeld2.Text = "[3 .. 20]";
            this.BenutzerWEinsMehrfachscanTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWEinsMehrfachscanTextfeld1
            // 
            this.BenutzerWEinsMehrfachscanTextfeld1.AutoSize = true;
            this.BenutzerWEinsMehrfachscanTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsMehrfachscanTextfeld1.Location = new System.Drawing.Point(8, 95);
            this.BenutzerWEinsMehrfachscanTextfeld1.Name = "BenutzerWEinsMehrfachscanTextfeld1";
            this.BenutzerWEinsMehrfachscanTextfeld1.Size = new System.Drawing.Size(74, 13);
            this.BenutzerWEinsMehrfachscanTextfeld1.TabIndex = 15;
            this.BenutzerWEinsMehrfachscanTextfeld1.Text = "Mehrfachscan";
            // 
            // ExpertenWEinsEmpfindlichkeitEingabefeld
            // 
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.Location = new System.Drawing.Point(196, 65);
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.MaxLength = 2;
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.Name = "ExpertenWEinsEmpfindlichkeitEingabefeld";
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.TabIndex = 2;
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.Text = "5";
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsEmpfindlichkeitEingabefeld_TextChanged);
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsEmpfindlichkeitEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsEmpfindlichkeitTextfeld2
            // 
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.Location = new System.Drawing.Point(97, 68);
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.Name = "BenutzerWEinsEmpfindlichkeitTextfeld2";
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.Size = new System.Drawing.Size(85, 13);
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.TabIndex = 13;
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.Text = "[1 .. 10]";
            this.BenutzerWEinsEmpfindlichkeitTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWEinsEmpfindlichkeitTextfeld1
            // 
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.AutoSize = true;
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.Location = new System.Drawing.Point(8, 68);
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.Name = "BenutzerWEinsEmpfindlichkeitTextfeld1";
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.Size = new System.Drawing.Size(77, 13);
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.TabIndex = 12;
            this.BenutzerWEinsEmpfindlichkeitTextfeld1.Text = "Empfindlichkeit";
            // 
            // ExpertenWEinsVerstaerkungEingabefeld
            // 
            this.ExpertenWEinsVerstaerkungEingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpertenWEinsVerstaerkungEingabefeld.Location = new System.Drawing.Point(196, 38);
            this.ExpertenWEinsVerstaerkungEingabefeld.MaxLength = 2;
            this.ExpertenWEinsVerstaerkungEingabefeld.Name = "ExpertenWEinsVerstaerkungEingabefeld";
            this.ExpertenWEinsVerstaerkungEingabefeld.Size = new System.Drawing.Size(55, 21);
            this.ExpertenWEinsVerstaerkungEingabefeld.TabIndex = 1;
            this.ExpertenWEinsVerstaerkungEingabefeld.Text = "5";
            this.ExpertenWEinsVerstaerkungEingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExpertenWEinsVerstaerkungEingabefeld.TextChanged += new System.EventHandler(this.ExpertenWEinsVerstaerkungEingabefeld_TextChanged);
            this.ExpertenWEinsVerstaerkungEingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.ExpertenWEinsVerstaerkungEingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            // 
            // BenutzerWEinsVerstaerkungTextfeld2
            // 
            this.BenutzerWEinsVerstaerkungTextfeld2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsVerstaerkungTextfeld2.Location = new System.Drawing.Point(107, 41);
            this.BenutzerWEinsVerstaerkungTextfeld2.Name = "BenutzerWEinsVerstaerkungTextfeld2";
            this.BenutzerWEinsVerstaerkungTextfeld2.Size = new System.Drawing.Size(76, 13);
            this.BenutzerWEinsVerstaerkungTextfeld2.TabIndex = 10;
            this.BenutzerWEinsVerstaerkungTextfeld2.Text = "[1 .. 10]";
            this.BenutzerWEinsVerstaerkungTextfeld2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BenutzerWEinsVerstaerkungTextfeld1
            // 
            this.BenutzerWEinsVerstaerkungTextfeld1.AutoSize = true;
            this.BenutzerWEinsVerstaerkungTextfeld1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BenutzerWEinsVerstaerkungTextfeld1.Location = new System.Drawing.Point(8, 41);
            this.BenutzerWEinsVerstaerkungTextfeld1.Name = "BenutzerWEinsVerstaerkungTextfeld1";
            this.BenutzerWEinsVerstaerkungTextfeld1.Size = new System.Drawing.Size(88, 13);
            this.BenutzerWEinsVerstaerkungTextfeld1.TabIndex = 9;
            this.BenutzerWEinsVerstaerkungTextfeld1.Text = "Echoverstärkung";
            // 
            // StandardTab
            // 
            this.StandardTab.BackColor = System.Drawing.SystemColors.Control;
            this.StandardTab.Controls.Add(this.StandardWZweiGroupBox);
            this.StandardTab.Controls.Add(this.StandardWEinsWZwei);
            this.StandardTab.Controls.Add(this.StandardWEinsGroupBox);
            this.StandardTab.Location = new System.Drawing.Point(4, 25);
            this.StandardTab.Name = "StandardTab";
            this.StandardTab.Padding = new System.Windows.Forms.Padding(3);
            this.StandardTab.Size = new System.Drawing.Size(993, 587);
            this.StandardTab.TabIndex = 0;
            this.StandardTab.Text = " Standard     ";
            // 
            // StandardWZweiGroupBox
            // 
            this.StandardWZweiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StandardWZweiGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.StandardWZweiGroupBox.Controls.Add(this.StandardWZweiBereichsaufteilung);
            this.StandardWZweiGroupBox.Controls.Add(this.StandardWZweiBetriebsartFrame);
            this.StandardWZweiGroupBox.Controls.Add(this.StandardWZweiImageLabelSchutzfeld2);
            this.StandardWZweiGroupBox.Controls.Add(this.StandardWZweiImageLabelSchutzfeld);
            this.StandardWZweiGroupBox.Controls.Add(this.StandardWZweiImageLabelWarnfeld);
            this.StandardWZweiGroupBox.Controls.Add(this.Wandler2BetriebsartPictureBox);
            this.StandardWZweiGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiGroupBox.Location = new System.Drawing.Point(8, 397);
            this.StandardWZweiGroupBox.MinimumSize = new System.Drawing.Size(920, 182);
            this.StandardWZweiGroupBox.Name = "StandardWZweiGroupBox";
            this.StandardWZweiGroupBox.Size = new System.Drawing.Size(920, 182);
            this.StandardWZweiGroupBox.TabIndex = 2;
            this.StandardWZweiGroupBox.TabStop = false;
            this.StandardWZweiGroupBox.Text = "Wandler 2";
            // 
            // StandardWZweiBereichsaufteilung
            // 
            this.StandardWZweiBereichsaufteilung.AutoSize = true;
            this.StandardWZweiBereichsaufteilung.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.StandardWZweiBereichsaufteilung.Controls.Add(this.tableLayoutPanel2);
            this.StandardWZweiBereichsaufteilung.Controls.Add(this.tableLayoutPanel1);
            this.StandardWZweiBereichsaufteilung.Location = new System.Drawing.Point(577, 20);
            this.StandardWZweiBereichsaufteilung.MaximumSize = new System.Drawing.Size(0, 151);
            this.StandardWZweiBereichsaufteilung.MinimumSize = new System.Drawing.Size(330, 151);
            this.StandardWZweiBereichsaufteilung.Name = "StandardWZweiBereichsaufteilung";
            this.StandardWZweiBereichsaufteilung.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.StandardWZweiBereichsaufteilung.Size = new System.Drawing.Size(330, 151);
            this.StandardWZweiBereichsaufteilung.TabIndex = 2;
            this.StandardWZweiBereichsaufteilung.TabStop = false;
            this.StandardWZweiBereichsaufteilung.Text = "Bereichsaufteilung";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.WZweiBereichsaufteilungLabelEinBerZwBer, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 89);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(310, 59);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // WZweiBereichsaufteilungLabelEinBerZwBer
            // 
            this.WZweiBereichsaufteilungLabelEinBerZwBer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.WZweiBereichsaufteilungLabelEinBerZwBer.AutoSize = true;
            this.WZweiBereichsaufteilungLabelEinBerZwBer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WZweiBereichsaufteilungLabelEinBerZwBer.Location = new System.Drawing.Point(125, 23);
            this.WZweiBereichsaufteilungLabelEinBerZwBer.Name = "WZweiBereichsaufteilungLabelEinBerZwBer";
            this.WZweiBereichsaufteilungLabelEinBerZwBer.Size = new System.Drawing.Size(59, 13);
            this.WZweiBereichsaufteilungLabelEinBerZwBer.TabIndex = 7;
            this.WZweiBereichsaufteilungLabelEinBerZwBer.Text = "ein Bereich";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP1Textfeld, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP2UnitLabel, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP2Textfeld, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP1UnitLabel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP1RangeLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP2RangeLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP2Eingabefeld, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.StandardWZweiSP1Eingabefeld, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(272, 54);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // StandardWZweiSP1Textfeld
            // 
            this.StandardWZweiSP1Textfeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWZweiSP1Textfeld.AutoSize = true;
            this.StandardWZweiSP1Textfeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP1Textfeld.Location = new System.Drawing.Point(3, 7);
            this.StandardWZweiSP1Textfeld.Name = "StandardWZweiSP1Textfeld";
            this.StandardWZweiSP1Textfeld.Size = new System.Drawing.Size(57, 13);
            this.StandardWZweiSP1Textfeld.TabIndex = 1;
            this.StandardWZweiSP1Textfeld.Text = "Schutzfeld";
            // 
            // StandardWZweiSP2UnitLabel
            // 
            this.StandardWZweiSP2UnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWZweiSP2UnitLabel.AutoSize = true;
            this.StandardWZweiSP2UnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP2UnitLabel.Location = new System.Drawing.Point(249, 34);
            this.StandardWZweiSP2UnitLabel.Name = "StandardWZweiSP2UnitLabel";
            this.StandardWZweiSP2UnitLabel.Size = new System.Drawing.Size(20, 13);
            this.StandardWZweiSP2UnitLabel.TabIndex = 11;
            this.StandardWZweiSP2UnitLabel.Text = "cm";
            // 
            // StandardWZweiSP2Textfeld
            // 
            this.StandardWZweiSP2Textfeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWZweiSP2Textfeld.AutoSize = true;
            this.StandardWZweiSP2Textfeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP2Textfeld.Location = new System.Drawing.Point(3, 34);
            this.StandardWZweiSP2Textfeld.Name = "StandardWZweiSP2Textfeld";
            this.StandardWZweiSP2Textfeld.Size = new System.Drawing.Size(51, 13);
            this.StandardWZweiSP2Textfeld.TabIndex = 2;
            this.StandardWZweiSP2Textfeld.Text = "Warnfeld";
            // 
            // StandardWZweiSP1UnitLabel
            // 
            this.StandardWZweiSP1UnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWZweiSP1UnitLabel.AutoSize = true;
            this.StandardWZweiSP1UnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP1UnitLabel.Location = new System.Drawing.Point(249, 7);
            this.StandardWZweiSP1UnitLabel.Name = "StandardWZweiSP1UnitLabel";
            this.StandardWZweiSP1UnitLabel.Size = new System.Drawing.Size(20, 13);
            this.StandardWZweiSP1UnitLabel.TabIndex = 10;
            this.StandardWZweiSP1UnitLabel.Text = "cm";
            // 
            // StandardWZweiSP1RangeLabel
            // 
            this.StandardWZweiSP1RangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.StandardWZweiSP1RangeLabel.AutoSize = true;
            this.StandardWZweiSP1RangeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP1RangeLabel.Location = new System.Drawing.Point(104, 7);
            this.StandardWZweiSP1RangeLabel.Name = "StandardWZweiSP1RangeLabel";
            this.StandardWZweiSP1RangeLabel.Size = new System.Drawing.Size(95, 13);
            this.StandardWZweiSP1RangeLabel.TabIndex = 8;
            this.StandardWZweiSP1RangeLabel.Text = "[15 <= x <= 200]";
            // 
            // StandardWZweiSP2RangeLabel
            // 
            this.StandardWZweiSP2RangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.StandardWZweiSP2RangeLabel.AutoSize = true;
            this.StandardWZweiSP2RangeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP2RangeLabel.Location = new System.Drawing.Point(66, 34);
            this.StandardWZweiSP2RangeLabel.Name = "StandardWZweiSP2RangeLabel";
            this.StandardWZweiSP2RangeLabel.Size = new System.Drawing.Size(133, 13);
            this.StandardWZweiSP2RangeLabel.TabIndex = 9;
            this.StandardWZweiSP2RangeLabel.Text = "[Schutzfeld <= x <= 250]";
            // 
            // StandardWZweiSP2Eingabefeld
            // 
            this.StandardWZweiSP2Eingabefeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWZweiSP2Eingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP2Eingabefeld.Location = new System.Drawing.Point(205, 30);
            this.StandardWZweiSP2Eingabefeld.MaxLength = 3;
            this.StandardWZweiSP2Eingabefeld.Name = "StandardWZweiSP2Eingabefeld";
            this.StandardWZweiSP2Eingabefeld.Size = new System.Drawing.Size(38, 21);
            this.StandardWZweiSP2Eingabefeld.TabIndex = 2;
            this.StandardWZweiSP2Eingabefeld.Text = "200";
            this.StandardWZweiSP2Eingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StandardWZweiSP2Eingabefeld.TextChanged += new System.EventHandler(this.StandardWZweiSP2Eingabefeld_TextChanged);
            this.StandardWZweiSP2Eingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.StandardWZweiSP2Eingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            this.StandardWZweiSP2Eingabefeld.Leave += new System.EventHandler(this.StandardWZweiSP1Eingabefeld_Leave);
            // 
            // StandardWZweiSP1Eingabefeld
            // 
            this.StandardWZweiSP1Eingabefeld.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.StandardWZweiSP1Eingabefeld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiSP1Eingabefeld.Location = new System.Drawing.Point(205, 3);
            this.StandardWZweiSP1Eingabefeld.MaxLength = 3;
            this.StandardWZweiSP1Eingabefeld.Name = "StandardWZweiSP1Eingabefeld";
            this.StandardWZweiSP1Eingabefeld.Size = new System.Drawing.Size(38, 21);
            this.StandardWZweiSP1Eingabefeld.TabIndex = 1;
            this.StandardWZweiSP1Eingabefeld.Text = "200";
            this.StandardWZweiSP1Eingabefeld.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StandardWZweiSP1Eingabefeld.TextChanged += new System.EventHandler(this.StandardWZweiSP1Eingabefeld_TextChanged);
            this.StandardWZweiSP1Eingabefeld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNumberTextBoxes_KeyDown);
            this.StandardWZweiSP1Eingabefeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleNumberTextBoxes_KeyPress);
            this.StandardWZweiSP1Eingabefeld.Leave += new System.EventHandler(this.StandardWZweiSP1Eingabefeld_Leave);
            // 
            // StandardWZweiBetriebsartFrame
            // 
            this.StandardWZweiBetriebsartFrame.Controls.Add(this.StandardBetriebsartWZweiErsatzPanel);
            this.StandardWZweiBetriebsartFrame.Controls.Add(this.StandardBetriebsartPanelWZwei);
            this.StandardWZweiBetriebsartFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardWZweiBetriebsartFrame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.StandardWZweiBetriebsartFrame.Location = new System.Drawing.Point(401, 20);
            this.StandardWZweiBetriebsartFrame.Name = "StandardWZweiBetriebsartFrame";
            this.StandardWZweiBetriebsartFrame.Size = new System.Drawing.Size(170, 151);
            this.StandardWZweiBetriebsartFrame.TabIndex = 1;
            this.StandardWZweiBetriebsartFrame.TabStop = false;
            this.StandardWZweiBetriebsartFrame.Text = "Schutzfeldreichweite";
            // 
            // StandardBetriebsartWZweiErsatzPanel
            // 
            this.StandardBetriebsartWZweiErsatzPanel.Controls.Add(this.StandardWZweiBetriebsartNurHauptachseLabel);
            this.StandardBetriebsartWZweiErsatzPanel.Controls.Add(this.StandardWZweiBetriebsartNormalLabel);
            this.StandardBetriebsartWZweiErsatzPanel.Location = new System.Drawing.Point(32, 28);
            this.StandardBetriebsartWZweiErsatzPanel.Name = "StandardBetriebsartWZweiErsatzPanel";
            this.StandardBetriebsartWZweiErsatzPanel.Size = new System.Drawing.Size(134, 90);
            this.StandardBetriebsartWZweiErsatzPanel.TabIndex = 7;
            // 
            // StandardWZweiBetriebsartNurHauptachseLabel
            // 
            this.StandardWZweiBetriebsartNurHauptachseLabel.AutoSize = true;
            this.StandardWZweiBetriebsartNurHauptachseLabel.Location = new System.Drawing.Point(0, 34);
            this.StandardWZweiBetriebsartNurHauptachseLabel.Name = "StandardWZweiBetriebsartNurHauptachseLabel";
            this.StandardWZweiBetriebsartNurHauptachseLabel.Size = new System.Drawing.Size(96, 26);
            this.StandardWZweiBetriebsartNurHauptachseLabel.TabIndex = 5;
            this.StandardWZweiBetriebsartNurHauptachseLabel.Text = "erweitert\r\n(nur Bezugsachse)";
            // 
            // StandardWZweiBetriebsartNormalLabel
            // 
            this.StandardWZweiBetriebsartNormalLabel.AutoSize = true;
            this.StandardWZweiBetriebsartNormalLabel.Location = new System.Drawing.Point(0, 10);
            this.StandardWZweiBetriebsartNormalLabel.Name = "StandardWZweiBetriebsartNormalLabel";
            this.StandardWZweiBetriebsartNormalLabel.Size = new System.Drawing.Size(39, 13);
            this.StandardWZweiBetriebsartNormalLabel.TabIndex = 4;
            this.StandardWZweiBetriebsartNormalLabel.Text = "normal";
            // 
            // StandardBetriebsartPanelWZwei
            // 
            this.StandardBetriebsartPanelWZwei.Controls.Add(this.StandardWZweiBetriebsartBereichNurHauptachseButton);
            this.StandardBetriebsartPanelWZwei.Controls.Add(this.StandardWZweiBetriebsartBereichNormalButton);
            this.StandardBetriebsartPanelWZwei.Location = new System.Drawing.Point(12, 31);
            this.StandardBetriebsartPanelWZwei.Name = "StandardBetriebsartPanelWZwei";
            this.StandardBetriebsartPanelWZwei.Size = new System.Drawing.Size(154, 69);
            this.StandardBetriebsartPanelWZwei.TabIndex = 1;
            // 
            // StandardWZweiBetriebsartBereichNurHauptachseButton
            // 
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.AutoSize = true;
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.Location = new System.Drawing.Point(6, 29);
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.Name = "StandardWZweiBetriebsartBereichNurHauptachseButton";
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.Size = new System.Drawing.Size(106, 17);
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.TabIndex = 2;
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.Text = "nur Bezugsachse";
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.UseVisualStyleBackColor = true;
            this.StandardWZweiBetriebsartBereichNurHauptachseButton.CheckedChanged += new System.EventHandler(this.StandardWZweiBetriebsartBereichNurHauptachseButton_CheckedChanged);
            // 
            // StandardWZweiBetriebsartBereichNormalButton
            // 
            this.StandardWZweiBetriebsartBereichNormalButton.AutoSize = true;
            this.StandardWZweiBetriebsartBereichNormalButton.Checked = true;
            this.StandardWZweiBetriebsartBereichNormalButton.Location = new System.Drawing.Point(6, 6);
            this.StandardWZweiBetriebsartBereichNormalButton.Name = "StandardWZweiBetriebsartBereichNormalButton";
            this.StandardWZweiBetriebsartBereichNormalButton.Size = new System.Drawing.Size(57, 17);
            this.StandardWZweiBetriebsartBereichNormalButton.TabIndex = 1;
        }
	}
}

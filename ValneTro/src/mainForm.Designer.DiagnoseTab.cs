namespace ValneTro
{
	public partial class mainForm : System.Windows.Forms.Form
	{
		private void InitializeComponentPart3()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(290D, 150D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(298D, 150D);
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(290D, 210D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(298D, 210D);
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(290D, 195D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(298D, 195D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(290D, 150D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint12 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(298D, 150D);
            System.Windows.Forms.DataVisualization.Charting.Series series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint13 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(290D, 210D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint14 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(298D, 210D);
            System.Windows.Forms.DataVisualization.Charting.Series series30 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint15 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(290D, 195D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint16 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(298D, 195D);
            this.MultisensorikDiagnoseEinzeln.Size = new System.Drawing.Size(431, 90);
            this.MultisensorikDiagnoseEinzeln.TabIndex = 6;
            this.MultisensorikDiagnoseEinzeln.Text = resources.GetString("MultisensorikDiagnoseEinzeln.Text");
            this.MultisensorikDiagnoseEinzeln.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MultisensorikDiagnoseEinzeln.UseVisualStyleBackColor = true;
            this.MultisensorikDiagnoseEinzeln.Click += new System.EventHandler(this.MultisensorikDiagnoseEinzeln_Click);
			//
			// MultisensorikVisualisierungButton
			//
            this.MultisensorikVisualisierungButton.Location = new System.Drawing.Point(240, 525);
            this.MultisensorikVisualisierungButton.Name = "MultisensorikVisualisierungButton";
            this.MultisensorikVisualisierungButton.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikVisualisierungButton.TabIndex = 9;
            this.MultisensorikVisualisierungButton.Text = "Visualisierung";
            this.MultisensorikVisualisierungButton.UseVisualStyleBackColor = true;
            this.MultisensorikVisualisierungButton.Click += new System.EventHandler(this.MultisensorikVisualisierungButton_Click);
			//
			// MultisensorikGeraetHinzuButton
			//
            this.MultisensorikGeraetHinzuButton.Location = new System.Drawing.Point(240, 150);
            this.MultisensorikGeraetHinzuButton.Name = "MultisensorikGeraetHinzuButton";
            this.MultisensorikGeraetHinzuButton.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikGeraetHinzuButton.TabIndex = 3;
            this.MultisensorikGeraetHinzuButton.Text = "Geräte zu einem bestehenden Bus hinzufügen";
            this.MultisensorikGeraetHinzuButton.UseVisualStyleBackColor = true;
            this.MultisensorikGeraetHinzuButton.Click += new System.EventHandler(this.MultisensorikGeraetHinzuButton_Click);
			//
			// MultisensorikGeraetAbmeldenButton
			//
            this.MultisensorikGeraetAbmeldenButton.Location = new System.Drawing.Point(240, 190);
            this.MultisensorikGeraetAbmeldenButton.Name = "MultisensorikGeraetAbmeldenButton";
            this.MultisensorikGeraetAbmeldenButton.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikGeraetAbmeldenButton.TabIndex = 5;
            this.MultisensorikGeraetAbmeldenButton.Text = "Gerät aus Bus abmelden";
            this.MultisensorikGeraetAbmeldenButton.UseVisualStyleBackColor = true;
            this.MultisensorikGeraetAbmeldenButton.Click += new System.EventHandler(this.MultisensorikGeraetAbmeldenButton_Click);
			//
			// MultisensorikEinrichtenButton
			//
            this.MultisensorikEinrichtenButton.Location = new System.Drawing.Point(240, 110);
            this.MultisensorikEinrichtenButton.Name = "MultisensorikEinrichtenButton";
            this.MultisensorikEinrichtenButton.Size = new System.Drawing.Size(431, 23);
            this.MultisensorikEinrichtenButton.TabIndex = 2;
            this.MultisensorikEinrichtenButton.Text = "Multisensorik neu einrichten";
            this.MultisensorikEinrichtenButton.UseVisualStyleBackColor = true;
            this.MultisensorikEinrichtenButton.Click += new System.EventHandler(this.MultisensorikEinrichtenButton_Click);
			//
			// DiagnoseTabPage
			//
            this.DiagnoseTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.DiagnoseTabPage.Controls.Add(this.DiagnoseWZweiGroupBox);
            this.DiagnoseTabPage.Controls.Add(this.DiagnoseWEinsWZweiGroupBox);
            this.DiagnoseTabPage.Controls.Add(this.DiagnoseWEinsGroupBox);
            this.DiagnoseTabPage.Location = new System.Drawing.Point(4, 25);
            this.DiagnoseTabPage.Name = "DiagnoseTabPage";
            this.DiagnoseTabPage.Size = new System.Drawing.Size(993, 587);
            this.DiagnoseTabPage.TabIndex = 3;
            this.DiagnoseTabPage.Text = " Diagnose ";
			//
			// DiagnoseWZweiGroupBox
			//
            this.DiagnoseWZweiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseWZweiGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.DiagnoseWZweiGroupBox.Controls.Add(this.Datenpaket2Checkbox);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.WandlerAuswahlComboBox_W2);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.PaketAuswahlComboBox_W2);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.DiagnoseWZweiTVGCheckBox);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.DiagnoseWZweiEchoOszCheckBox);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.DiagnoseWZweiEchoCheckbox);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.DiagnoseDistanceWZweiGroupBox);
            this.DiagnoseWZweiGroupBox.Controls.Add(this.chart2);
            this.DiagnoseWZweiGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWZweiGroupBox.Location = new System.Drawing.Point(8, 371);
            this.DiagnoseWZweiGroupBox.Name = "DiagnoseWZweiGroupBox";
            this.DiagnoseWZweiGroupBox.Size = new System.Drawing.Size(975, 213);
            this.DiagnoseWZweiGroupBox.TabIndex = 7;
            this.DiagnoseWZweiGroupBox.TabStop = false;
            this.DiagnoseWZweiGroupBox.Text = "Wandler 2";
			//
			// Datenpaket2Checkbox
			//
            this.Datenpaket2Checkbox.AutoSize = true;
            this.Datenpaket2Checkbox.Checked = true;
            this.Datenpaket2Checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Datenpaket2Checkbox.Location = new System.Drawing.Point(364, 2);
            this.Datenpaket2Checkbox.Name = "Datenpaket2Checkbox";
            this.Datenpaket2Checkbox.Size = new System.Drawing.Size(147, 17);
            this.Datenpaket2Checkbox.TabIndex = 9;
            this.Datenpaket2Checkbox.Text = "Datenpaket 2 (W2 - µC2)";
            this.Datenpaket2Checkbox.UseVisualStyleBackColor = true;
            this.Datenpaket2Checkbox.Visible = false;
            this.Datenpaket2Checkbox.CheckedChanged += new System.EventHandler(this.Datenpaket2Checkbox_CheckedChanged);
			//
			// WandlerAuswahlComboBox_W2
			//
            this.WandlerAuswahlComboBox_W2.FormattingEnabled = true;
            this.WandlerAuswahlComboBox_W2.Items.AddRange(new object[] {"Datenpaket 4: W1", "Datenpaket 4: W2"});
            this.WandlerAuswahlComboBox_W2.Location = new System.Drawing.Point(232, 0);
            this.WandlerAuswahlComboBox_W2.Name = "WandlerAuswahlComboBox_W2";
            this.WandlerAuswahlComboBox_W2.Size = new System.Drawing.Size(126, 21);
            this.WandlerAuswahlComboBox_W2.TabIndex = 8;
            this.WandlerAuswahlComboBox_W2.Text = "W2";
            this.WandlerAuswahlComboBox_W2.Visible = false;
			//
			// PaketAuswahlComboBox_W2
			//
            this.PaketAuswahlComboBox_W2.FormattingEnabled = true;
            this.PaketAuswahlComboBox_W2.Items.AddRange(new object[] {"Datenpaket 4 von µC1", "Datenpaket 4 von µC2"});
            this.PaketAuswahlComboBox_W2.Location = new System.Drawing.Point(69, 0);
            this.PaketAuswahlComboBox_W2.Name = "PaketAuswahlComboBox_W2";
            this.PaketAuswahlComboBox_W2.Size = new System.Drawing.Size(157, 21);
            this.PaketAuswahlComboBox_W2.TabIndex = 7;
            this.PaketAuswahlComboBox_W2.Text = "Daten von µC2";
            this.PaketAuswahlComboBox_W2.Visible = false;
			//
			// DiagnoseWZweiTVGCheckBox
			//
            this.DiagnoseWZweiTVGCheckBox.AutoSize = true;
            this.DiagnoseWZweiTVGCheckBox.Location = new System.Drawing.Point(850, 60);
            this.DiagnoseWZweiTVGCheckBox.Name = "DiagnoseWZweiTVGCheckBox";
            this.DiagnoseWZweiTVGCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DiagnoseWZweiTVGCheckBox.TabIndex = 2;
            this.DiagnoseWZweiTVGCheckBox.UseVisualStyleBackColor = true;
            this.DiagnoseWZweiTVGCheckBox.CheckedChanged += new System.EventHandler(this.DiagnoseWZweiTVGCheckBox_CheckedChanged);
			//
			// DiagnoseWZweiEchoOszCheckBox
			//
            this.DiagnoseWZweiEchoOszCheckBox.AutoSize = true;
            this.DiagnoseWZweiEchoOszCheckBox.Checked = true;
            this.DiagnoseWZweiEchoOszCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DiagnoseWZweiEchoOszCheckBox.Location = new System.Drawing.Point(850, 40);
            this.DiagnoseWZweiEchoOszCheckBox.Name = "DiagnoseWZweiEchoOszCheckBox";
            this.DiagnoseWZweiEchoOszCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DiagnoseWZweiEchoOszCheckBox.TabIndex = 1;
            this.DiagnoseWZweiEchoOszCheckBox.UseVisualStyleBackColor = true;
            this.DiagnoseWZweiEchoOszCheckBox.CheckedChanged += new System.EventHandler(this.DiagnoseWZweiEchoOszCheckBox_CheckedChanged);
			//
			// DiagnoseWZweiEchoCheckbox
			//
            this.DiagnoseWZweiEchoCheckbox.AutoSize = true;
            this.DiagnoseWZweiEchoCheckbox.Checked = true;
            this.DiagnoseWZweiEchoCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DiagnoseWZweiEchoCheckbox.Location = new System.Drawing.Point(850, 20);
            this.DiagnoseWZweiEchoCheckbox.Name = "DiagnoseWZweiEchoCheckbox";
            this.DiagnoseWZweiEchoCheckbox.Size = new System.Drawing.Size(15, 14);
            this.DiagnoseWZweiEchoCheckbox.TabIndex = 0;
            this.DiagnoseWZweiEchoCheckbox.UseVisualStyleBackColor = true;
            this.DiagnoseWZweiEchoCheckbox.CheckedChanged += new System.EventHandler(this.DiagnoseWZweiEchoCheckbox_CheckedChanged);
			//
			// DiagnoseDistanceWZweiGroupBox
			//
            this.DiagnoseDistanceWZweiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseDistanceWZweiGroupBox.Controls.Add(this.DiagnoseWZweiDistanzanzeigeFeld);
            this.DiagnoseDistanceWZweiGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseDistanceWZweiGroupBox.Location = new System.Drawing.Point(823, 110);
            this.DiagnoseDistanceWZweiGroupBox.Name = "DiagnoseDistanceWZweiGroupBox";
            this.DiagnoseDistanceWZweiGroupBox.Size = new System.Drawing.Size(147, 90);
            this.DiagnoseDistanceWZweiGroupBox.TabIndex = 5;
            this.DiagnoseDistanceWZweiGroupBox.TabStop = false;
            this.DiagnoseDistanceWZweiGroupBox.Text = "Distanz Wandler 2";
			//
			// DiagnoseWZweiDistanzanzeigeFeld
			//
            this.DiagnoseWZweiDistanzanzeigeFeld.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseWZweiDistanzanzeigeFeld.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DiagnoseWZweiDistanzanzeigeFeld.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWZweiDistanzanzeigeFeld.ForeColor = System.Drawing.Color.Firebrick;
            this.DiagnoseWZweiDistanzanzeigeFeld.Location = new System.Drawing.Point(6, 28);
            this.DiagnoseWZweiDistanzanzeigeFeld.Name = "DiagnoseWZweiDistanzanzeigeFeld";
            this.DiagnoseWZweiDistanzanzeigeFeld.Size = new System.Drawing.Size(135, 59);
            this.DiagnoseWZweiDistanzanzeigeFeld.TabIndex = 0;
            this.DiagnoseWZweiDistanzanzeigeFeld.Text = "[cm]";
            this.DiagnoseWZweiDistanzanzeigeFeld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// chart2
			//
            this.chart2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chart2.BackColor = System.Drawing.Color.Transparent;
            this.chart2.BackImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.chart2.BackSecondaryColor = System.Drawing.SystemColors.ActiveBorder;
            chartArea3.AxisX.IsMarginVisible = false;
            chartArea3.AxisX.Maximum = 300D;
            chartArea3.AxisX.Minimum = 1D;
            chartArea3.AxisX2.Maximum = 3000D;
            chartArea3.AxisX2.Minimum = 0D;
            chartArea3.AxisY.Maximum = 300D;
            chartArea3.AxisY.Minimum = 0D;
            chartArea3.BackColor = System.Drawing.Color.White;
            chartArea3.CursorX.IsUserEnabled = true;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.Name = "ChartArea1";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 100F;
            chartArea3.Position.Width = 80F;
            this.chart2.ChartAreas.Add(chartArea3);
            legend3.BackColor = System.Drawing.Color.Transparent;
            legend3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend3.IsTextAutoFit = false;
            legend3.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend3.MaximumAutoSize = 0F;
            legend3.Name = "Legend1";
            legend3.Position.Auto = false;
            legend3.Position.Height = 33F;
            legend3.Position.Width = 16F;
            legend3.Position.X = 78F;
            legend3.Position.Y = 3F;
            this.chart2.Legends.Add(legend3);
            this.chart2.Location = new System.Drawing.Point(-14, 19);
            this.chart2.Name = "chart2";
            series9.BorderWidth = 2;
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.CustomProperties = "EmptyPointValue=Zero";
            series9.Legend = "Legend1";
            series9.MarkerBorderWidth = 3;
            series9.Name = "Echo";
            series10.BorderColor = System.Drawing.Color.White;
            series10.BorderWidth = 2;
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Legend = "Legend1";
            series10.MarkerBorderWidth = 3;
            series10.Name = "Echo digital";
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Legend = "Legend1";
            series11.MarkerBorderWidth = 3;
            series11.Name = "TVG";
            series12.BorderColor = System.Drawing.Color.Black;
            series12.BorderWidth = 0;
            series12.ChartArea = "ChartArea1";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series12.Color = System.Drawing.Color.Black;
            series12.IsVisibleInLegend = false;
            series12.Legend = "Legend1";
            series12.Name = "SP1";
            series12.YValuesPerPoint = 2;
            series13.BorderColor = System.Drawing.Color.Black;
            series13.BorderWidth = 0;
            series13.ChartArea = "ChartArea1";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series13.Color = System.Drawing.Color.Black;
            series13.IsVisibleInLegend = false;
            series13.Legend = "Legend1";
            series13.Name = "SP2";
            series14.ChartArea = "ChartArea1";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series14.Color = System.Drawing.Color.Transparent;
            series14.IsVisibleInLegend = false;
            series14.Legend = "Legend1";
            series14.Name = "dummy";
            series14.YValuesPerPoint = 2;
            series15.ChartArea = "ChartArea1";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series15.Color = System.Drawing.Color.Red;
            series15.IsVisibleInLegend = false;
            series15.Legend = "Legend1";
            series15.Name = "Series7";
            series16.ChartArea = "ChartArea1";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series16.IsVisibleInLegend = false;
            series16.Legend = "Legend1";
            series16.Name = "Series8";
            series17.BorderColor = System.Drawing.Color.Red;
            series17.BorderWidth = 2;
            series17.ChartArea = "ChartArea1";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series17.Color = System.Drawing.Color.Red;
            series17.IsVisibleInLegend = false;
            series17.Legend = "Legend1";
            series17.Name = "TestechoTolMin";
            dataPoint5.Color = System.Drawing.Color.Red;
            series17.Points.Add(dataPoint5);
            series17.Points.Add(dataPoint6);
            series18.BorderColor = System.Drawing.Color.Red;
            series18.BorderWidth = 2;
            series18.ChartArea = "ChartArea1";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series18.Color = System.Drawing.Color.Red;
            series18.IsVisibleInLegend = false;
            series18.Legend = "Legend1";
            series18.Name = "TestechoTolMax";
            dataPoint8.Color = System.Drawing.Color.Red;
            series18.Points.Add(dataPoint7);
            series18.Points.Add(dataPoint8);
            series19.BorderColor = System.Drawing.Color.Black;
            series19.BorderWidth = 2;
            series19.ChartArea = "ChartArea1";
            series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series19.Color = System.Drawing.Color.Black;
            series19.IsVisibleInLegend = false;
            series19.Legend = "Legend1";
            series19.Name = "Testecho";
            series19.Points.Add(dataPoint9);
            series19.Points.Add(dataPoint10);
            this.chart2.Series.Add(series9);
            this.chart2.Series.Add(series10);
            this.chart2.Series.Add(series11);
            this.chart2.Series.Add(series12);
            this.chart2.Series.Add(series13);
            this.chart2.Series.Add(series14);
            this.chart2.Series.Add(series15);
            this.chart2.Series.Add(series16);
            this.chart2.Series.Add(series17);
            this.chart2.Series.Add(series18);
            this.chart2.Series.Add(series19);
            this.chart2.Size = new System.Drawing.Size(996, 184);
            this.chart2.TabIndex = 4;
            this.chart2.TabStop = false;
            this.chart2.Text = "chart2";
            this.chart2.DoubleClick += new System.EventHandler(this.chart2_Click);
			//
			// DiagnoseWEinsWZweiGroupBox
			//
            this.DiagnoseWEinsWZweiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseWEinsWZweiGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.frameWandlerTest);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.lblTeachInActive);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.PermanentEchoCheckBox);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.DiagnoseWEinsWZweiTempTable);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.Average64Checkbox);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.Average32Checkbox);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.BalkenCheckbox);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.Average16Checkbox);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.GarririxLogoDiagnosePictureBox);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.DiagnoseWEinsWZweiTeachInIn);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.DiagnoseWEinsWZweiEinzelechoButton);
            this.DiagnoseWEinsWZweiGroupBox.Controls.Add(this.DiagnoseWEinsWZweiAuswahlOszi);
            this.DiagnoseWEinsWZweiGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWEinsWZweiGroupBox.Location = new System.Drawing.Point(8, 226);
            this.DiagnoseWEinsWZweiGroupBox.Name = "DiagnoseWEinsWZweiGroupBox";
            this.DiagnoseWEinsWZweiGroupBox.Size = new System.Drawing.Size(975, 139);
            this.DiagnoseWEinsWZweiGroupBox.TabIndex = 6;
            this.DiagnoseWEinsWZweiGroupBox.TabStop = false;
            this.DiagnoseWEinsWZweiGroupBox.Text = "Wandler 1 und 2";
			//
			// frameWandlerTest
			//
            this.frameWandlerTest.Controls.Add(this.btTestStandardEinstellung);
            this.frameWandlerTest.Controls.Add(this.btTestEchoAmplitude);
            this.frameWandlerTest.Controls.Add(this.btTestNahbereich);
            this.frameWandlerTest.Location = new System.Drawing.Point(636, 18);
            this.frameWandlerTest.Name = "frameWandlerTest";
            this.frameWandlerTest.Size = new System.Drawing.Size(129, 113);
            this.frameWandlerTest.TabIndex = 22;
            this.frameWandlerTest.TabStop = false;
            this.frameWandlerTest.Text = "Wandlertest Makro";
            this.frameWandlerTest.Visible = false;
			//
			// btTestStandardEinstellung
			//
            this.btTestStandardEinstellung.BackColor = System.Drawing.Color.Yellow;
            this.btTestStandardEinstellung.Location = new System.Drawing.Point(6, 80);
            this.btTestStandardEinstellung.Name = "btTestStandardEinstellung";
            this.btTestStandardEinstellung.Size = new System.Drawing.Size(117, 27);
            this.btTestStandardEinstellung.TabIndex = 2;
            this.btTestStandardEinstellung.Text = "Standardeinstellung";
            this.btTestStandardEinstellung.UseVisualStyleBackColor = false;
            this.btTestStandardEinstellung.Click += new System.EventHandler(this.btTestStandardEinstellung_Click);
			//
			// btTestEchoAmplitude
			//
            this.btTestEchoAmplitude.BackColor = System.Drawing.Color.Yellow;
            this.btTestEchoAmplitude.Location = new System.Drawing.Point(6, 50);
            this.btTestEchoAmplitude.Name = "btTestEchoAmplitude";
            this.btTestEchoAmplitude.Size = new System.Drawing.Size(117, 27);
            this.btTestEchoAmplitude.TabIndex = 1;
            this.btTestEchoAmplitude.Text = "Test Echoamplitude";
            this.btTestEchoAmplitude.UseVisualStyleBackColor = false;
            this.btTestEchoAmplitude.Click += new System.EventHandler(this.btTestEchoAmplitude_Click);
			//
			// btTestNahbereich
			//
            this.btTestNahbereich.BackColor = System.Drawing.Color.Yellow;
            this.btTestNahbereich.Location = new System.Drawing.Point(6, 20);
            this.btTestNahbereich.Name = "btTestNahbereich";
            this.btTestNahbereich.Size = new System.Drawing.Size(117, 27);
            this.btTestNahbereich.TabIndex = 0;
            this.btTestNahbereich.Text = "Test Nahbereich";
            this.btTestNahbereich.UseVisualStyleBackColor = false;
            this.btTestNahbereich.Click += new System.EventHandler(this.btTestNahbereich_Click);
			//
			// lblTeachInActive
			//
            this.lblTeachInActive.Location = new System.Drawing.Point(280, 115);
            this.lblTeachInActive.Name = "lblTeachInActive";
            this.lblTeachInActive.Size = new System.Drawing.Size(350, 16);
            this.lblTeachInActive.TabIndex = 21;
            this.lblTeachInActive.Text = "Der Teach In wurde gestartet. Einen Moment Geduld bitte.";
            this.lblTeachInActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTeachInActive.Visible = false;
			//
			// PermanentEchoCheckBox
			//
            this.PermanentEchoCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.PermanentEchoCheckBox.Location = new System.Drawing.Point(92, 90);
            this.PermanentEchoCheckBox.Name = "PermanentEchoCheckBox";
            this.PermanentEchoCheckBox.Size = new System.Drawing.Size(80, 22);
            this.PermanentEchoCheckBox.TabIndex = 20;
            this.PermanentEchoCheckBox.Text = "Dauerecho";
            this.PermanentEchoCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PermanentEchoCheckBox.UseVisualStyleBackColor = true;
            this.PermanentEchoCheckBox.CheckedChanged += new System.EventHandler(this.PermanentEchoCheckBox_CheckedChanged);
			//
			// DiagnoseWEinsWZweiTempTable
			//
            this.DiagnoseWEinsWZweiTempTable.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseWEinsWZweiTempTable.ColumnCount = 1;
            this.DiagnoseWEinsWZweiTempTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,50F));
            this.DiagnoseWEinsWZweiTempTable.Controls.Add(this.DiagnoseWEinsWZweiTempLabel, 0, 0);
            this.DiagnoseWEinsWZweiTempTable.Location = new System.Drawing.Point(803, 63);
            this.DiagnoseWEinsWZweiTempTable.Name = "DiagnoseWEinsWZweiTempTable";
            this.DiagnoseWEinsWZweiTempTable.RowCount = 1;
            this.DiagnoseWEinsWZweiTempTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,50F));
            this.DiagnoseWEinsWZweiTempTable.Size = new System.Drawing.Size(144, 49);
            this.DiagnoseWEinsWZweiTempTable.TabIndex = 19;
			//
			// DiagnoseWEinsWZweiTempLabel
			//
            this.DiagnoseWEinsWZweiTempLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DiagnoseWEinsWZweiTempLabel.AutoSize = true;
            this.DiagnoseWEinsWZweiTempLabel.Location = new System.Drawing.Point(28, 18);
            this.DiagnoseWEinsWZweiTempLabel.Name = "DiagnoseWEinsWZweiTempLabel";
            this.DiagnoseWEinsWZweiTempLabel.Size = new System.Drawing.Size(88, 13);
            this.DiagnoseWEinsWZweiTempLabel.TabIndex = 0;
            this.DiagnoseWEinsWZweiTempLabel.Text = "Konstant +18°C ";
			//
			// Average64Checkbox
			//
            this.Average64Checkbox.AutoSize = true;
            this.Average64Checkbox.Location = new System.Drawing.Point(363, 94);
            this.Average64Checkbox.Name = "Average64Checkbox";
            this.Average64Checkbox.Size = new System.Drawing.Size(89, 17);
            this.Average64Checkbox.TabIndex = 18;
            this.Average64Checkbox.Text = "Mittelwert 64";
            this.Average64Checkbox.UseVisualStyleBackColor = true;
            this.Average64Checkbox.Visible = false;
			//
			// Average32Checkbox
			//
            this.Average32Checkbox.AutoSize = true;
            this.Average32Checkbox.Location = new System.Drawing.Point(268, 94);
            this.Average32Checkbox.Name = "Average32Checkbox";
            this.Average32Checkbox.Size = new System.Drawing.Size(89, 17);
            this.Average32Checkbox.TabIndex = 17;
            this.Average32Checkbox.Text = "Mittelwert 32";
            this.Average32Checkbox.UseVisualStyleBackColor = true;
            this.Average32Checkbox.Visible = false;
			//
			// BalkenCheckbox
			//
            this.BalkenCheckbox.AutoSize = true;
            this.BalkenCheckbox.Location = new System.Drawing.Point(458, 94);
            this.BalkenCheckbox.Name = "BalkenCheckbox";
            this.BalkenCheckbox.Size = new System.Drawing.Size(57, 17);
            this.BalkenCheckbox.TabIndex = 16;
            this.BalkenCheckbox.Text = "Balken";
            this.BalkenCheckbox.UseVisualStyleBackColor = true;
            this.BalkenCheckbox.Visible = false;
			//
			// Average16Checkbox
			//
            this.Average16Checkbox.AutoSize = true;
            this.Average16Checkbox.Location = new System.Drawing.Point(178, 94);
            this.Average16Checkbox.Name = "Average16Checkbox";
            this.Average16Checkbox.Size = new System.Drawing.Size(89, 17);
            this.Average16Checkbox.TabIndex = 9;
            this.Average16Checkbox.Text = "Mittelwert 16";
            this.Average16Checkbox.UseVisualStyleBackColor = true;
            this.Average16Checkbox.Visible = false;
			//
			// GarririxLogoDiagnosePictureBox
			//
            this.GarririxLogoDiagnosePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GarririxLogoDiagnosePictureBox.Image = global::ValneTro.Properties.Resources.PFLogo;
            this.GarririxLogoDiagnosePictureBox.Location = new System.Drawing.Point(776, 34);
            this.GarririxLogoDiagnosePictureBox.Name = "GarririxLogoDiagnosePictureBox";
            this.GarririxLogoDiagnosePictureBox.Size = new System.Drawing.Size(199, 23);
            this.GarririxLogoDiagnosePictureBox.TabIndex = 11;
            this.GarririxLogoDiagnosePictureBox.TabStop = false;
			//
			// DiagnoseWEinsWZweiTeachInIn
			//
            this.DiagnoseWEinsWZweiTeachInIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWEinsWZweiTeachInIn.Location = new System.Drawing.Point(521, 90);
            this.DiagnoseWEinsWZweiTeachInIn.Name = "DiagnoseWEinsWZweiTeachInIn";
            this.DiagnoseWEinsWZweiTeachInIn.Size = new System.Drawing.Size(109, 22);
            this.DiagnoseWEinsWZweiTeachInIn.TabIndex = 5;
            this.DiagnoseWEinsWZweiTeachInIn.Text = "Teach In";
            this.DiagnoseWEinsWZweiTeachInIn.UseVisualStyleBackColor = true;
            this.DiagnoseWEinsWZweiTeachInIn.Click += new System.EventHandler(this.DiagnoseWEinsWZweiTeachInIn_Click);
			//
			// DiagnoseWEinsWZweiEinzelechoButton
			//
            this.DiagnoseWEinsWZweiEinzelechoButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWEinsWZweiEinzelechoButton.Location = new System.Drawing.Point(6, 90);
            this.DiagnoseWEinsWZweiEinzelechoButton.Name = "DiagnoseWEinsWZweiEinzelechoButton";
            this.DiagnoseWEinsWZweiEinzelechoButton.Size = new System.Drawing.Size(80, 22);
            this.DiagnoseWEinsWZweiEinzelechoButton.TabIndex = 1;
            this.DiagnoseWEinsWZweiEinzelechoButton.Text = "Einzelecho";
            this.DiagnoseWEinsWZweiEinzelechoButton.UseVisualStyleBackColor = true;
            this.DiagnoseWEinsWZweiEinzelechoButton.Click += new System.EventHandler(this.DiagnoseWEinsWZweiEinzelechoButton_Click);
			//
			// DiagnoseWEinsWZweiAuswahlOszi
			//
            this.DiagnoseWEinsWZweiAuswahlOszi.Controls.Add(this.tableLayoutPanel3);
            this.DiagnoseWEinsWZweiAuswahlOszi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWEinsWZweiAuswahlOszi.Location = new System.Drawing.Point(6, 19);
            this.DiagnoseWEinsWZweiAuswahlOszi.Name = "DiagnoseWEinsWZweiAuswahlOszi";
            this.DiagnoseWEinsWZweiAuswahlOszi.Size = new System.Drawing.Size(624, 60);
            this.DiagnoseWEinsWZweiAuswahlOszi.TabIndex = 0;
            this.DiagnoseWEinsWZweiAuswahlOszi.TabStop = false;
            this.DiagnoseWEinsWZweiAuswahlOszi.Text = "Auswahl Oszillogramm";
			//
			// tableLayoutPanel3
			//
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.DiagnoseWEinsWZweiAuswahlOsziDigital, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.TableLayoutEchoRequestRepetitions, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.DiagnoseWEinsWZweiAuswahlOsziAnalog, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(7, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(611, 40);
            this.tableLayoutPanel3.TabIndex = 7;
			//
			// DiagnoseWEinsWZweiAuswahlOsziDigital
			//
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.AutoSize = true;
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Checked = true;
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Location = new System.Drawing.Point(3, 11);
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Name = "DiagnoseWEinsWZweiAuswahlOsziDigital";
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Size = new System.Drawing.Size(89, 17);
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.TabIndex = 0;
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.TabStop = true;
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.Text = "Echo digital";
            this.DiagnoseWEinsWZweiAuswahlOsziDigital.UseVisualStyleBackColor = true;
			//
			// TableLayoutEchoRequestRepetitions
			//
            this.TableLayoutEchoRequestRepetitions.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutEchoRequestRepetitions.AutoSize = true;
            this.TableLayoutEchoRequestRepetitions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutEchoRequestRepetitions.ColumnCount = 1;
            this.TableLayoutEchoRequestRepetitions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,50F));
            this.TableLayoutEchoRequestRepetitions.Controls.Add(this.EchoRequestRepetitionsValueLabel, 0, 1);
            this.TableLayoutEchoRequestRepetitions.Controls.Add(this.EchoRequestRepetitionsLabel, 0, 0);
            this.TableLayoutEchoRequestRepetitions.Location = new System.Drawing.Point(438, 3);
            this.TableLayoutEchoRequestRepetitions.Name = "TableLayoutEchoRequestRepetitions";
            this.TableLayoutEchoRequestRepetitions.RowCount = 2;
            this.TableLayoutEchoRequestRepetitions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,50F));
            this.TableLayoutEchoRequestRepetitions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,50F));
            this.TableLayoutEchoRequestRepetitions.Size = new System.Drawing.Size(170, 34);
            this.TableLayoutEchoRequestRepetitions.TabIndex = 6;
			//
			// EchoRequestRepetitionsValueLabel
			//
            this.EchoRequestRepetitionsValueLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.EchoRequestRepetitionsValueLabel.AutoSize = true;
            this.EchoRequestRepetitionsValueLabel.Location = new System.Drawing.Point(75, 19);
            this.EchoRequestRepetitionsValueLabel.Name = "EchoRequestRepetitionsValueLabel";
            this.EchoRequestRepetitionsValueLabel.Size = new System.Drawing.Size(19, 13);
            this.EchoRequestRepetitionsValueLabel.TabIndex = 5;
            this.EchoRequestRepetitionsValueLabel.Text = "50";
            this.EchoRequestRepetitionsValueLabel.Visible = false;
			//
			// EchoRequestRepetitionsLabel
			//
            this.EchoRequestRepetitionsLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.EchoRequestRepetitionsLabel.AutoSize = true;
            this.EchoRequestRepetitionsLabel.Location = new System.Drawing.Point(3, 2);
            this.EchoRequestRepetitionsLabel.Name = "EchoRequestRepetitionsLabel";
            this.EchoRequestRepetitionsLabel.Size = new System.Drawing.Size(164, 13);
            this.EchoRequestRepetitionsLabel.TabIndex = 4;
            this.EchoRequestRepetitionsLabel.Text = "Wiederholungen Echo-Requests:";
            this.EchoRequestRepetitionsLabel.Visible = false;
			//
			// DiagnoseWEinsWZweiAuswahlOsziAnalog
			//
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.AutoSize = true;
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Location = new System.Drawing.Point(98, 11);
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Name = "DiagnoseWEinsWZweiAuswahlOsziAnalog";
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Size = new System.Drawing.Size(93, 17);
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.TabIndex = 1;
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Text = "Echo analog";
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.UseVisualStyleBackColor = true;
            this.DiagnoseWEinsWZweiAuswahlOsziAnalog.Visible = false;
			//
			// DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz
			//
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.AutoSize = true;
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Location = new System.Drawing.Point(308, 11);
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Name = "DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz";
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Size = new System.Drawing.Size(107, 17);
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.TabIndex = 3;
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.Text = "Teachdifferenz";
            this.DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz.UseVisualStyleBackColor = true;
			//
			// DiagnoseWEinsWZweiAuswahlOsziTeachreferenz
			//
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.AutoSize = true;
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Location = new System.Drawing.Point(197, 11);
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Name = "DiagnoseWEinsWZweiAuswahlOsziTeachreferenz";
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Size = new System.Drawing.Size(105, 17);
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.TabIndex = 2;
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.Text = "Teachreferenz";
            this.DiagnoseWEinsWZweiAuswahlOsziTeachreferenz.UseVisualStyleBackColor = true;
			//
			// DiagnoseWEinsGroupBox
			//
            this.DiagnoseWEinsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseWEinsGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.DiagnoseWEinsGroupBox.Controls.Add(this.Datenpaket1Checkbox);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.WandlerAuswahlComboBox_W1);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.PaketAuswahlComboBox_W1);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.DiagnoseWEinsTVGCheckBox);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.DiagnoseWEinsEchoOszCheckBox);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.DiagnoseWEinsEchoCheckbox);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.DiagnoseDistanceWEinsGroupBox);
            this.DiagnoseWEinsGroupBox.Controls.Add(this.chart1);
            this.DiagnoseWEinsGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWEinsGroupBox.Location = new System.Drawing.Point(8, 7);
            this.DiagnoseWEinsGroupBox.Name = "DiagnoseWEinsGroupBox";
            this.DiagnoseWEinsGroupBox.Size = new System.Drawing.Size(975, 213);
            this.DiagnoseWEinsGroupBox.TabIndex = 5;
            this.DiagnoseWEinsGroupBox.TabStop = false;
            this.DiagnoseWEinsGroupBox.Text = "Wandler 1";
			//
			// Datenpaket1Checkbox
			//
            this.Datenpaket1Checkbox.AutoSize = true;
            this.Datenpaket1Checkbox.Checked = true;
            this.Datenpaket1Checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Datenpaket1Checkbox.Location = new System.Drawing.Point(364, 2);
            this.Datenpaket1Checkbox.Name = "Datenpaket1Checkbox";
            this.Datenpaket1Checkbox.Size = new System.Drawing.Size(147, 17);
            this.Datenpaket1Checkbox.TabIndex = 8;
            this.Datenpaket1Checkbox.Text = "Datenpaket 1 (W1 - µC1)";
            this.Datenpaket1Checkbox.UseVisualStyleBackColor = true;
            this.Datenpaket1Checkbox.Visible = false;
            this.Datenpaket1Checkbox.CheckedChanged += new System.EventHandler(this.Datenpaket1Checkbox_CheckedChanged);
			//
			// WandlerAuswahlComboBox_W1
			//
            this.WandlerAuswahlComboBox_W1.FormattingEnabled = true;
            this.WandlerAuswahlComboBox_W1.Items.AddRange(new object[] {"Datenpaket 3: W1", "Datenpaket 3: W2"});
            this.WandlerAuswahlComboBox_W1.Location = new System.Drawing.Point(232, 0);
            this.WandlerAuswahlComboBox_W1.Name = "WandlerAuswahlComboBox_W1";
            this.WandlerAuswahlComboBox_W1.Size = new System.Drawing.Size(126, 21);
            this.WandlerAuswahlComboBox_W1.TabIndex = 7;
            this.WandlerAuswahlComboBox_W1.Text = "W1";
            this.WandlerAuswahlComboBox_W1.Visible = false;
			//
			// PaketAuswahlComboBox_W1
			//
            this.PaketAuswahlComboBox_W1.FormattingEnabled = true;
            this.PaketAuswahlComboBox_W1.Items.AddRange(new object[] {"Datenpaket 3 von µC1", "Datenpaket 3 von µC2"});
            this.PaketAuswahlComboBox_W1.Location = new System.Drawing.Point(69, 0);
            this.PaketAuswahlComboBox_W1.Name = "PaketAuswahlComboBox_W1";
            this.PaketAuswahlComboBox_W1.Size = new System.Drawing.Size(157, 21);
            this.PaketAuswahlComboBox_W1.TabIndex = 6;
            this.PaketAuswahlComboBox_W1.Text = "Daten von µC1";
            this.PaketAuswahlComboBox_W1.Visible = false;
			//
			// DiagnoseWEinsTVGCheckBox
			//
            this.DiagnoseWEinsTVGCheckBox.AutoSize = true;
            this.DiagnoseWEinsTVGCheckBox.Location = new System.Drawing.Point(850, 60);
            this.DiagnoseWEinsTVGCheckBox.Name = "DiagnoseWEinsTVGCheckBox";
            this.DiagnoseWEinsTVGCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DiagnoseWEinsTVGCheckBox.TabIndex = 2;
            this.DiagnoseWEinsTVGCheckBox.UseVisualStyleBackColor = true;
            this.DiagnoseWEinsTVGCheckBox.CheckedChanged += new System.EventHandler(this.DiagnoseWEinsTVGCheckBox_CheckedChanged);
			//
			// DiagnoseWEinsEchoOszCheckBox
			//
            this.DiagnoseWEinsEchoOszCheckBox.AutoSize = true;
            this.DiagnoseWEinsEchoOszCheckBox.Checked = true;
            this.DiagnoseWEinsEchoOszCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DiagnoseWEinsEchoOszCheckBox.Location = new System.Drawing.Point(850, 40);
            this.DiagnoseWEinsEchoOszCheckBox.Name = "DiagnoseWEinsEchoOszCheckBox";
            this.DiagnoseWEinsEchoOszCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DiagnoseWEinsEchoOszCheckBox.TabIndex = 1;
            this.DiagnoseWEinsEchoOszCheckBox.UseVisualStyleBackColor = true;
            this.DiagnoseWEinsEchoOszCheckBox.CheckedChanged += new System.EventHandler(this.DiagnoseWEinsEchoOszCheckBox_CheckedChanged);
			//
			// DiagnoseWEinsEchoCheckbox
			//
            this.DiagnoseWEinsEchoCheckbox.AutoSize = true;
            this.DiagnoseWEinsEchoCheckbox.BackColor = System.Drawing.SystemColors.Control;
            this.DiagnoseWEinsEchoCheckbox.Checked = true;
            this.DiagnoseWEinsEchoCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DiagnoseWEinsEchoCheckbox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DiagnoseWEinsEchoCheckbox.Location = new System.Drawing.Point(850, 20);
            this.DiagnoseWEinsEchoCheckbox.Name = "DiagnoseWEinsEchoCheckbox";
            this.DiagnoseWEinsEchoCheckbox.Size = new System.Drawing.Size(15, 14);
            this.DiagnoseWEinsEchoCheckbox.TabIndex = 0;
            this.DiagnoseWEinsEchoCheckbox.UseVisualStyleBackColor = false;
            this.DiagnoseWEinsEchoCheckbox.CheckedChanged += new System.EventHandler(this.DiagnoseWEinsEchoCheckbox_CheckedChanged);
			//
			// DiagnoseDistanceWEinsGroupBox
			//
            this.DiagnoseDistanceWEinsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseDistanceWEinsGroupBox.Controls.Add(this.DiagnoseWEinsDistanzanzeigeFeld);
            this.DiagnoseDistanceWEinsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseDistanceWEinsGroupBox.Location = new System.Drawing.Point(823, 110);
            this.DiagnoseDistanceWEinsGroupBox.Name = "DiagnoseDistanceWEinsGroupBox";
            this.DiagnoseDistanceWEinsGroupBox.Size = new System.Drawing.Size(147, 90);
            this.DiagnoseDistanceWEinsGroupBox.TabIndex = 5;
            this.DiagnoseDistanceWEinsGroupBox.TabStop = false;
            this.DiagnoseDistanceWEinsGroupBox.Text = "Distanz Wandler 1";
			//
			// DiagnoseWEinsDistanzanzeigeFeld
			//
            this.DiagnoseWEinsDistanzanzeigeFeld.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagnoseWEinsDistanzanzeigeFeld.BackColor = System.Drawing.SystemColors.Control;
            this.DiagnoseWEinsDistanzanzeigeFeld.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DiagnoseWEinsDistanzanzeigeFeld.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.DiagnoseWEinsDistanzanzeigeFeld.ForeColor = System.Drawing.Color.Firebrick;
            this.DiagnoseWEinsDistanzanzeigeFeld.Location = new System.Drawing.Point(6, 28);
            this.DiagnoseWEinsDistanzanzeigeFeld.Name = "DiagnoseWEinsDistanzanzeigeFeld";
            this.DiagnoseWEinsDistanzanzeigeFeld.Size = new System.Drawing.Size(135, 59);
            this.DiagnoseWEinsDistanzanzeigeFeld.TabIndex = 0;
            this.DiagnoseWEinsDistanzanzeigeFeld.Text = "[cm]";
            this.DiagnoseWEinsDistanzanzeigeFeld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// chart1
			//
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BackImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.chart1.BackSecondaryColor = System.Drawing.SystemColors.ActiveBorder;
            chartArea4.AxisX.IsMarginVisible = false;
            chartArea4.AxisX.Maximum = 300D;
            chartArea4.AxisX.Minimum = 1D;
            chartArea4.AxisX2.Maximum = 3000D;
            chartArea4.AxisX2.Minimum = 0D;
            chartArea4.AxisY.Maximum = 300D;
            chartArea4.AxisY.Minimum = 0D;
            chartArea4.BackColor = System.Drawing.Color.White;
            chartArea4.CursorX.IsUserEnabled = true;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.Name = "ChartArea1";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 100F;
            chartArea4.Position.Width = 80F;
            this.chart1.ChartAreas.Add(chartArea4);
            legend4.BackColor = System.Drawing.Color.Transparent;
            legend4.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend4.IsTextAutoFit = false;
            legend4.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend4.MaximumAutoSize = 0F;
            legend4.Name = "Legend1";
            legend4.Position.Auto = false;
            legend4.Position.Height = 33F;
            legend4.Position.Width = 16F;
            legend4.Position.X = 78F;
            legend4.Position.Y = 3F;
            this.chart1.Legends.Add(legend4);
            this.chart1.Location = new System.Drawing.Point(-14, 19);
            this.chart1.Name = "chart1";
            series20.BorderWidth = 2;
            series20.ChartArea = "ChartArea1";
            series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series20.CustomProperties = "EmptyPointValue=Zero";
            series20.Legend = "Legend1";
            series20.MarkerBorderWidth = 3;
            series20.Name = "Echo";
            series21.BorderColor = System.Drawing.Color.White;
            series21.BorderWidth = 2;
            series21.ChartArea = "ChartArea1";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series21.Legend = "Legend1";
            series21.MarkerBorderWidth = 3;
            series21.Name = "Echo digital";
            series22.ChartArea = "ChartArea1";
            series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series22.Legend = "Legend1";
            series22.MarkerBorderWidth = 3;
            series22.Name = "TVG";
            series23.BorderColor = System.Drawing.Color.Black;
            series23.BorderWidth = 0;
            series23.ChartArea = "ChartArea1";
            series23.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series23.Color = System.Drawing.Color.Black;
            series23.IsVisibleInLegend = false;
            series23.Legend = "Legend1";
            series23.Name = "SP1";
            series23.YValuesPerPoint = 2;
            series24.BorderColor = System.Drawing.Color.Black;
            series24.BorderWidth = 0;
            series24.ChartArea = "ChartArea1";
            series24.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series24.Color = System.Drawing.Color.Black;
            series24.IsVisibleInLegend = false;
            series24.Legend = "Legend1";
            series24.Name = "SP2";
            series24.YValuesPerPoint = 2;
            series25.ChartArea = "ChartArea1";
            series25.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series25.Color = System.Drawing.Color.Transparent;
            series25.IsVisibleInLegend = false;
            series25.Legend = "Legend1";
            series25.Name = "dummy";
            series26.ChartArea = "ChartArea1";
            series26.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series26.Color = System.Drawing.Color.Red;
            series26.IsVisibleInLegend = false;
            series26.Legend = "Legend1";
            series26.Name = "Series7";
            series27.ChartArea = "ChartArea1";
            series27.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series27.IsVisibleInLegend = false;
            series27.Legend = "Legend1";
            series27.Name = "Series8";
            series28.BorderWidth = 2;
            series28.ChartArea = "ChartArea1";
            series28.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series28.Color = System.Drawing.Color.Red;
            series28.IsVisibleInLegend = false;
            series28.Legend = "Legend1";
            series28.Name = "TestechoTolMin";
            series28.Points.Add(dataPoint11);
            series28.Points.Add(dataPoint12);
            series29.BorderWidth = 2;
            series29.ChartArea = "ChartArea1";
            series29.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series29.Color = System.Drawing.Color.Red;
            series29.IsVisibleInLegend = false;
            series29.Legend = "Legend1";
            series29.Name = "TestechoTolMax";
            series29.Points.Add(dataPoint13);
            series29.Points.Add(dataPoint14);
            series30.BorderWidth = 2;
            series30.ChartArea = "ChartArea1";
            series30.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series30.Color = System.Drawing.Color.Black;
            series30.IsVisibleInLegend = false;
            series30.Legend = "Legend1";
            series30.Name = "Testecho";
            series30.Points.Add(dataPoint15);
            series30.Points.Add(dataPoint16);
            this.chart1.Series.Add(series20);
            this.chart1.Series.Add(series21);
            this.chart1.Series.Add(series22);
            this.chart1.Series.Add(series23);
            this.chart1.Series.Add(series24);
            this.chart1.Series.Add(series25);
            this.chart1.Series.Add(series26);
            this.chart1.Series.Add(series27);
            this.chart1.Series.Add(series28);
            this.chart1.Series.Add(series29);
            this.chart1.Series.Add(series30);
            this.chart1.Size = new System.Drawing.Size(996, 184);
            this.chart1.TabIndex = 4;
            this.chart1.TabStop = false;
            this.chart1.Text = "chart1";
            this.chart1.DoubleClick += new System.EventHandler(this.chart1_Click);
			//
			// ExpertenModusTab
			//
            this.ExpertenModusTab.BackColor = System.Drawing.SystemColors.Control;
            this.ExpertenModusTab.Controls.Add(this.ExpertenmodusWEinsWZweiGroupBox);
            this.ExpertenModusTab.Controls.Add(this.ExpertenmodusWZweiGroupBox);
            this.ExpertenModusTab.Controls.Add(this.ExpertenmodusWEinsGroupBox);
            this.ExpertenModusTab.Location = new System.Drawing.Point(4, 25);
            this.ExpertenModusTab.Name = "ExpertenModusTab";
            this.ExpertenModusTab.Padding = new System.Windows.Forms.Padding(3);
            this.ExpertenModusTab.Size = new System.Drawing.Size(993, 587);
            this.ExpertenModusTab.TabIndex = 1;
            this.ExpertenModusTab.Text = " Expertenmodus     ";
			//
			// ExpertenmodusWEinsWZweiGroupBox
			//
            this.ExpertenmodusWEinsWZweiGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ExpertenmodusWEinsWZweiGroupBox.Controls.Add(this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig);
            this.ExpertenmodusWEinsWZweiGroupBox.Controls.Add(this.ExpertenWeinsWzweiTempCompTransmissionCheckbox);
            this.ExpertenmodusWEinsWZweiGroupBox.Controls.Add(this.BenutzerWEinsWZweiStoerungFrame);
            this.ExpertenmodusWEinsWZweiGroupBox.Controls.Add(this.ExpertenWEinsWZweiTemKompensation);
            this.ExpertenmodusWEinsWZweiGroupBox.Controls.Add(this.panel2);
            this.ExpertenmodusWEinsWZweiGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.ExpertenmodusWEinsWZweiGroupBox.Location = new System.Drawing.Point(8, 196);
            this.ExpertenmodusWEinsWZweiGroupBox.MinimumSize = new System.Drawing.Size(920, 197);
            this.ExpertenmodusWEinsWZweiGroupBox.Name = "ExpertenmodusWEinsWZweiGroupBox";
            this.ExpertenmodusWEinsWZweiGroupBox.Size = new System.Drawing.Size(920, 197);
            this.ExpertenmodusWEinsWZweiGroupBox.TabIndex = 2;
            this.ExpertenmodusWEinsWZweiGroupBox.TabStop = false;
            this.ExpertenmodusWEinsWZweiGroupBox.Text = "Wandler 1 und 2";
			//
			// GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig
			//
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Controls.Add(this.ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG);
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Controls.Add(this.ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG);
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Controls.Add(this.ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG);
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Location = new System.Drawing.Point(266, 20);
            this.GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.Name = "GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig";
		}
	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;

namespace ValneTro
{
    partial class getDifferencesForm
    {
        private IContainer components;

        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var chartArea1 = new ChartArea();
            var legend1 = new Legend();
            var series1 = new Series();
            this.chart1 = new Chart();
            this.doubleLeftButton = new Button();
            this.doubleRightButton = new Button();
            this.rightButton = new Button();
            this.leftButton = new Button();
            this.IntegraltypCombobox = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 12);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(795, 400);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // doubleLeftButton
            // 
            this.doubleLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doubleLeftButton.Location = new System.Drawing.Point(12, 418);
            this.doubleLeftButton.Name = "doubleLeftButton";
            this.doubleLeftButton.Size = new System.Drawing.Size(37, 23);
            this.doubleLeftButton.TabIndex = 27;
            this.doubleLeftButton.Text = "<<";
            this.doubleLeftButton.UseVisualStyleBackColor = true;
            this.doubleLeftButton.Click += new System.EventHandler(this.doubleLeftButton_Click);
            // 
            // doubleRightButton
            // 
            this.doubleRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doubleRightButton.Location = new System.Drawing.Point(141, 418);
            this.doubleRightButton.Name = "doubleRightButton";
            this.doubleRightButton.Size = new System.Drawing.Size(37, 23);
            this.doubleRightButton.TabIndex = 26;
            this.doubleRightButton.Text = ">>";
            this.doubleRightButton.UseVisualStyleBackColor = true;
            this.doubleRightButton.Click += new System.EventHandler(this.doubleRightButton_Click);
            // 
            // rightButton
            // 
            this.rightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rightButton.Location = new System.Drawing.Point(98, 418);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(37, 23);
            this.rightButton.TabIndex = 25;
            this.rightButton.Text = "2 >";
            this.rightButton.UseVisualStyleBackColor = true;
            this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
            // 
            // leftButton
            // 
            this.leftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.leftButton.Location = new System.Drawing.Point(55, 418);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(37, 23);
            this.leftButton.TabIndex = 24;
            this.leftButton.Text = "< 1";
            this.leftButton.UseVisualStyleBackColor = true;
            this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
            // 
            // IntegraltypCombobox
            // 
            this.IntegraltypCombobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IntegraltypCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntegraltypCombobox.FormattingEnabled = true;
            this.IntegraltypCombobox.Items.AddRange(new object[] {
            "Summe( Abs( Wert_uC1 - Wert_uC2 ) )",
            "Summe( Abs( Wert_uC1 - Wert_uC2 ) ) / Anzahl_Samples",
            "Summe( Wert_uC1 + Wert_uC2 )",
            "Summe( Wert_uC1 + Wert_uC2 ) / Anzahl_Samples"});
            this.IntegraltypCombobox.Location = new System.Drawing.Point(184, 420);
            this.IntegraltypCombobox.Name = "IntegraltypCombobox";
            this.IntegraltypCombobox.Size = new System.Drawing.Size(366, 21);
            this.IntegraltypCombobox.TabIndex = 28;
            // 
            // getDifferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 453);
            this.Controls.Add(this.IntegraltypCombobox);
            this.Controls.Add(this.doubleLeftButton);
            this.Controls.Add(this.doubleRightButton);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.leftButton);
            this.Controls.Add(this.chart1);
            this.KeyPreview = true;
            this.Name = "getDifferencesForm";
            this.Text = "getDifferencesForm";
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }

        private Button doubleLeftButton;
        private Button doubleRightButton;
        private Button rightButton;
        private Button leftButton;
        private ComboBox IntegraltypCombobox;
    }
}

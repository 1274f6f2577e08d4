/*
 * Shows and edits a bus configuration that the parent form holds as 32 fixed slots of 20 bytes.
 * The constructor decodes the parent's u8BusConfig into the editable text box, one line per slot,
 * beside a read-only column of slot numbers 0 to 31. Pressing the button packs the lines back into
 * the same array through BusConfigFromRichTextBoxes, which puts the previous array back if
 * anything throws. The dialog then closes, with DialogResult Yes only on success. Both directions
 * work on the parent's field directly, so the parent sees the new bytes before the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace ValneTro
{
    public class BusConfig_Form : System.Windows.Forms.Form
    {
        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------
        // attributes and constructor
        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------

        private mainForm parentForm;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Read-only column of slot numbers, filled in InitializeComponent, so that line n of
        /// richTextBox2 sits beside slot number n.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Editable text with one line per slot; these lines are what BusConfigFromRichTextBoxes
        /// packs back into bytes.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------
        // constructer
        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------
        public BusConfig_Form(mainForm Form1)
        {
            parentForm = Form1;
            InitializeComponent();

            richTextBox1.ReadOnly = true;                           //Lese Textfelder auf die bisher eingelesenen Werte setzen
                                                                    //Schreibe alle Texteinträge der Boegen rein
            if (parentForm.u8BusConfig != null)
            {
                // Clear drops that resource text before the decoded slots are appended.
                richTextBox2.Clear();
                // A one-byte buffer, so each byte that is neither 0 nor 255 becomes one character
                // through ASCII; bytes above 127 come out as '?'.
                byte[] helpArray = new byte[1];
                // Counts 255 bytes across the whole array, not per slot, and resets only after 20,
                // so a newline is added on every twentieth 255 seen. With slots written by
                // BusConfigFromRichTextBoxes, that gives one empty line per all-255 slot: two
                // empty slots are 40 bytes of 255 and give two newlines.
                int zeilenZaehler = 0;
                for (int i = 0; i < parentForm.u8BusConfig.Length; i++)
                {
                    if (parentForm.u8BusConfig[i] == 0)
                    {
                        // A 0 ends a text slot, so 19 characters followed by the terminator give
                        // exactly one line.
                        richTextBox2.AppendText("\n");
                    }
                    else if (parentForm.u8BusConfig[i] == 255)
                    {
                        zeilenZaehler++;
                        if (zeilenZaehler == 20)
                        {
                            richTextBox2.AppendText("\n");
                            zeilenZaehler = 0;
                        }
                    }
                    else
                    {
                        helpArray[0] = parentForm.u8BusConfig[i];
                        richTextBox2.AppendText(Encoding.ASCII.GetString(helpArray));
                    }
                }
            }
        }

        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------
        // events
        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------

        private void button1_Click(object sender, EventArgs e)
        {
            // The dialog returns Yes only if the write-back succeeded; it closes either way, and a
            // failed conversion is reported in the debug text box.
            if (BusConfigFromRichTextBoxes() == 0)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                parentForm.receivedDataRichTextBox.AppendText("Fehler in BusConfigFromRichTextBoxes()\n");
            }
            Close();
        }

        /// <summary>
        /// Packs the text into 32 slots of 20 bytes each: 19 characters and a 0 terminator, or 20
        /// bytes of 255 for an empty line. Returns 0 on success and -1 on any exception, which
        /// leaves the parent's bus configuration as it was.
        /// </summary>
        private int BusConfigFromRichTextBoxes()
        {
            // Stays -1 unless the whole packing finishes without an exception.
            int ret = -1;

            int k = 0;
            // The copy is taken before any write, because the loops below change the parent's
            // array in place. A null configuration is remembered as null.
            byte[] u8BusConfigBefore_l = parentForm.u8BusConfig == null ? null : (byte[])parentForm.u8BusConfig.Clone();

            try
            {
                if (parentForm.u8BusConfig == null)
                {
                    // 640 bytes, that is 32 slots of 20.
                    parentForm.u8BusConfig = new byte[20 * 32];
                }

                // Every slot is first set to 255, so slots after the last text line read back as
                // empty.
                for (k = 0; k < 32; k++)
                {           //Fange mit komplettem Löschen und Freimachen
                    for (int j = 0; j < 20; j++)
                    {
                        // If the parent already held an array shorter than 640 bytes, this throws
                        // and the catch restores it. A longer array keeps its bytes past 640
                        // untouched.
                        parentForm.u8BusConfig[j + k * 20] = 255;
                    }
                }

                int loopLaenge = 32;                            //Verwedungszweck 32 oder weniger?
                // At most 32 lines are used and any extra lines are ignored. With 3 lines, slots 3
                // to 31 keep the 255 fill from above.
                if (richTextBox2.Lines.Length < 32)
                {
                    loopLaenge = richTextBox2.Lines.Length;
                }

                for (k = 0; k < loopLaenge; k++)
                {
                    // An empty line gives an all-255 slot, which the constructor turns back into
                    // an empty line.
                    if (String.IsNullOrEmpty(richTextBox2.Lines[k]))
                    {
                        for (int i = 0; i < 20; i++)                  //falls Eintrag leer, mit 255 befüllen
                        {
                            parentForm.u8BusConfig[i + k * 20] = 255;
                        }
                    }
                    else
                    {
                        // Exactly 19 characters are read, so a non-empty line shorter than 19
                        // characters throws. The catch then puts the former configuration back,
                        // and the method returns -1.
                        for (int i = 0; i < 19; i++)
                        {
                            // Characters after the 19th are dropped. The cast keeps only the low 8
                            // bits of each UTF-16 code unit.
                            parentForm.u8BusConfig[i + k * 20] = (byte)richTextBox2.Lines[k][i];
                        }
                        parentForm.u8BusConfig[19 + k * 20] = 0;        //Nullterminierung fuer String als letztes Element
                    }
                }
                ret = 0;
            }
            catch
            {
                // Restores the snapshot, so after a failure the parent holds its old contents, or
                // null, rather than a half-written array.
                parentForm.u8BusConfig = u8BusConfigBefore_l;
            }

            return ret;
        }

        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------
        // user defined functions
        //------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        ///
        ///
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusConfig_Form));
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(62, 211);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(180, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "schreibe Buskonfiguration!";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // richTextBox1
            //
            this.richTextBox1.Location = new System.Drawing.Point(48, 25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(43, 175);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "0\n1\n2\n3\n4\n5\n6\n7\n8\n9\n10\n11\n12\n13\n14\n15\n16\n17\n18\n19\n20\n21\n22\n23\n24\n25\n26\n27\n28\n29\n30\n31";
            //
            // richTextBox2
            //
            this.richTextBox2.Location = new System.Drawing.Point(97, 25);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(143, 175);
            this.richTextBox2.TabIndex = 2;
            this.richTextBox2.Text = resources.GetString("richTextBox2.Text");
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "USIS-Adresse:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(94, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Seriennummer (SN):";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 260);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(181, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Zeile löschen, um USIS abzumelden.";
            //
            // BusConfig_Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 282);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button1);
            this.Name = "BusConfig_Form";
            this.Text = "TVG_Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

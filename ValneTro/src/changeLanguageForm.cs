/*
 * A small dialog in which the user picks the interface language of the parent mainForm. The
 * constructor builds a drop-down list with one entry per language, each named through getText with
 * that language's index, and preselects the parent's s32language_g. OK, or Return in the list,
 * passes the selected index to setLanguage, calls updateLanguage and closes. Cancel closes without
 * changing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    public class changeLanguageForm : System.Windows.Forms.Form
    {
        //---------------------------------------------------------------------------------------------
        // constructor
        //---------------------------------------------------------------------------------------
        public changeLanguageForm(mainForm FormObj_i)
        {
            // FormObj has to be set before the code below asks it for languages and captions.
            FormObj = FormObj_i;
            InitializeComponent();
            try
            {
                // A failing icon load is ignored.
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }
            // The controls are created here rather than in InitializeComponent, which only sets
            // size, font and name; the ClientSize set below replaces its 292 by 272.
            comboBox = new ComboBox();
            cancelButton = new Button();
            OK_Button = new Button();

            // Layout stays suspended while the controls are configured and added, and is resumed
            // at the end of the constructor.
            this.SuspendLayout();

            comboBox.FormattingEnabled = true;
            comboBox.Location = new System.Drawing.Point(12, 12);
            comboBox.Size = new System.Drawing.Size(260, 21);
            comboBox.TabIndex = 0;
            comboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            // Entry i names language i, so the list position is the index later passed to
            // setLanguage.
            for (int i = 0; i < FormObj.getNumberOfLanguagesOfTextArray(); i++)
            {
                comboBox.Items.Add(FormObj.getText(i, mainForm.textIndex.language));
            }
            // The current language index must be -1 or below the number of languages, otherwise
            // setting SelectedIndex throws.
            comboBox.SelectedIndex = FormObj.s32language_g;
            comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            // DropDownList prevents typing, so SelectedIndex is always a listed language or -1.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            cancelButton.Location = new System.Drawing.Point(155, 45);
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 1;
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(this.cancelButton_click);
            cancelButton.Text = FormObj.getText(-1, mainForm.textIndex.Abbrechen);
            cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Top)));

            OK_Button.Location = new System.Drawing.Point(75, 45);
            OK_Button.Size = new System.Drawing.Size(75, 23);
            OK_Button.TabIndex = 2;
            OK_Button.UseVisualStyleBackColor = true;
            OK_Button.Click += new System.EventHandler(this.OKButton_click);
            OK_Button.Text = FormObj.getText(-1, mainForm.textIndex.ok);
            OK_Button.Anchor = ((AnchorStyles)((AnchorStyles.Top)));


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(280, 80);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.comboBox);
            this.Text = FormObj.getText(-1, mainForm.textIndex.SpracheAendern);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = ((FormBorderStyle)(FormBorderStyle.FixedDialog));

            this.ResumeLayout();
        }

        //---------------------------------------------------------------------------------------------
        // attributes
        //---------------------------------------------------------------------------------------------
        private mainForm FormObj;
        private Button cancelButton;
        private Button OK_Button;
        private ComboBox comboBox;
        private System.ComponentModel.IContainer components;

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

        //---------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------
        // events
        //---------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------
        private void cancelButton_click(object sender, EventArgs e)
        {
            // Closes without touching the parent's language.
            Close();
        }

        private void OKButton_click(object sender, EventArgs e)
        {
            // Same steps as Return in the list: the language is set first, then updateLanguage
            // runs, then the dialog closes.
            FormObj.setLanguage(comboBox.SelectedIndex);
            FormObj.updateLanguage();
            Close();
        }

        private void comboBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return in the list works like OK; other keys are left to the combo box.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                FormObj.setLanguage(comboBox.SelectedIndex);
                FormObj.updateLanguage();
                Close();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // changeLanguageForm
            // 
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(292, 272);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "changeLanguageForm";
            this.ResumeLayout(false);
        }
    }
}

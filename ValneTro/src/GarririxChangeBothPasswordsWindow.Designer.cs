namespace ValneTro
{
    partial class GarririxChangeBothPasswordsWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OK_Button = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.PW1New2ndTextBox = new System.Windows.Forms.TextBox();
            this.PW1NewTextBox = new System.Windows.Forms.TextBox();
            this.AbortButton = new System.Windows.Forms.Button();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.PW2NewTextBox = new System.Windows.Forms.TextBox();
            this.PW2New2ndTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PW1OldTextBox = new System.Windows.Forms.TextBox();
            this.PW2OldTextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_Button.Location = new System.Drawing.Point(155, 322);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 6;
            this.OK_Button.Text = "button1";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(1, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(50, 13);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "Ebene 1:";
            // 
            // PW1New2ndTextBox
            // 
            this.PW1New2ndTextBox.Location = new System.Drawing.Point(4, 75);
            this.PW1New2ndTextBox.Name = "PW1New2ndTextBox";
            this.PW1New2ndTextBox.Size = new System.Drawing.Size(230, 21);
            this.PW1New2ndTextBox.TabIndex = 2;
            this.PW1New2ndTextBox.Text = "Passwort bestätigen";
            // 
            // PW1NewTextBox
            // 
            this.PW1NewTextBox.Location = new System.Drawing.Point(4, 49);
            this.PW1NewTextBox.Name = "PW1NewTextBox";
            this.PW1NewTextBox.Size = new System.Drawing.Size(230, 21);
            this.PW1NewTextBox.TabIndex = 1;
            this.PW1NewTextBox.Text = "Neues Passwort";
            // 
            // AbortButton
            // 
            this.AbortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AbortButton.Location = new System.Drawing.Point(236, 322);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 7;
            this.AbortButton.Text = "button2";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // lblMessage2
            // 
            this.lblMessage2.AutoSize = true;
            this.lblMessage2.Location = new System.Drawing.Point(1, 14);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(0, 13);
            this.lblMessage2.TabIndex = 7;
            // 
            // PW2NewTextBox
            // 
            this.PW2NewTextBox.Location = new System.Drawing.Point(4, 178);
            this.PW2NewTextBox.Name = "PW2NewTextBox";
            this.PW2NewTextBox.Size = new System.Drawing.Size(230, 21);
            this.PW2NewTextBox.TabIndex = 4;
            this.PW2NewTextBox.Text = "Neues Passwort";
            // 
            // PW2New2ndTextBox
            // 
            this.PW2New2ndTextBox.Location = new System.Drawing.Point(4, 204);
            this.PW2New2ndTextBox.Name = "PW2New2ndTextBox";
            this.PW2New2ndTextBox.Size = new System.Drawing.Size(230, 21);
            this.PW2New2ndTextBox.TabIndex = 5;
            this.PW2New2ndTextBox.Text = "Passwort bestätigen";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Ebene 2:";
            // 
            // PW1OldTextBox
            // 
            this.PW1OldTextBox.Location = new System.Drawing.Point(4, 23);
            this.PW1OldTextBox.Name = "PW1OldTextBox";
            this.PW1OldTextBox.Size = new System.Drawing.Size(230, 21);
            this.PW1OldTextBox.TabIndex = 0;
            this.PW1OldTextBox.Text = "Altes Passwort";
            this.PW1OldTextBox.TextChanged += new System.EventHandler(this.PW1OldTextBox_TextChanged);
            this.PW1OldTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PW1OldTextBox_KeyDown);
            // 
            // PW2OldTextBox
            // 
            this.PW2OldTextBox.Location = new System.Drawing.Point(4, 152);
            this.PW2OldTextBox.Name = "PW2OldTextBox";
            this.PW2OldTextBox.Size = new System.Drawing.Size(230, 21);
            this.PW2OldTextBox.TabIndex = 3;
            this.PW2OldTextBox.Text = "Altes Passwort";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PW2OldTextBox);
            this.panel1.Controls.Add(this.PW1OldTextBox);
            this.panel1.Controls.Add(this.PW2NewTextBox);
            this.panel1.Controls.Add(this.PW2New2ndTextBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblMessage2);
            this.panel1.Controls.Add(this.PW1NewTextBox);
            this.panel1.Controls.Add(this.PW1New2ndTextBox);
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Location = new System.Drawing.Point(11, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 248);
            this.panel1.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 267);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "label2";
            // 
            // GarririxChangeBothPasswordsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(300, 330);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(323, 357);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.OK_Button);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxChangeBothPasswordsWindow";
            this.Text = "InsertPassword";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox PW1New2ndTextBox;
        private System.Windows.Forms.TextBox PW1NewTextBox;
        private System.Windows.Forms.Button AbortButton;
        private System.Windows.Forms.Label lblMessage2;
        private System.Windows.Forms.TextBox PW2NewTextBox;
        private System.Windows.Forms.TextBox PW2New2ndTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PW1OldTextBox;
        private System.Windows.Forms.TextBox PW2OldTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
    }
}

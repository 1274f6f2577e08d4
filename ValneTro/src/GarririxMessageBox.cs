using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Message box of the program: one text and one button. DialogResult is Abort from the
    /// constructor on and stays so while the box is open; only the button sets OK. Callers that
    /// show the box modeless (Show, ShowInCenter) poll DialogResult == Abort to learn that the box
    /// is still open.
    /// </summary>
    public class GarririxMessageBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Widest text area in pixels before the text wraps.
        /// </summary>
        private const int s32MaxTextWidth_g = 560;

        public GarririxMessageBox(string message, string caption)
        {
            InitializeComponent();
            try
            {
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }

            this.Text = caption;
            lblMessage.Text = message;
            OK_Button.Text = mainForm.textArray[getLanguage(), (int)mainForm.textIndex.ok];

            // The box is sized to the text. Label and button are anchored, so a caller that grows
            // the box afterwards (Height += 50 in Error.ShowError) only adds room below the text.
            Size textSize_l = TextRenderer.MeasureText(message ?? "", lblMessage.Font, new Size(s32MaxTextWidth_g, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            int s32Width_l = Math.Max(textSize_l.Width + 30, 260);
            int s32Height_l = textSize_l.Height + 12 + 20 + OK_Button.Height + 12;
            this.ClientSize = new Size(s32Width_l, s32Height_l);
            lblMessage.Size = new Size(s32Width_l - 24, textSize_l.Height + 6);
            OK_Button.Location = new Point((s32Width_l - OK_Button.Width) / 2, s32Height_l - OK_Button.Height - 12);

            // Abort marks "still open" for the polling callers (mainForm.4.cs).
            DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Shows the box modeless, centred on owner_i, and returns at once.
        /// </summary>
        public void ShowInCenter(Form owner_i)
        {
            StartPosition = FormStartPosition.Manual;
            if (owner_i != null)
            {
                Location = new Point(owner_i.Location.X + (owner_i.Width - Width) / 2, owner_i.Location.Y + (owner_i.Height - Height) / 2);
                Show(owner_i);
            }
            else
            {
                Rectangle screen_l = Screen.PrimaryScreen.WorkingArea;
                Location = new Point(screen_l.X + (screen_l.Width - Width) / 2, screen_l.Y + (screen_l.Height - Height) / 2);
                Show();
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A modeless box closed by its window frame reports Cancel, so a polling caller stops
        /// waiting instead of going on with a closed box.
        /// </summary>
        private void GarririxMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Modal && DialogResult == DialogResult.Abort)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Current language of the program; English while none has been chosen yet. Also used by
        /// GarririxTextBox and startupPicture.
        /// </summary>
        internal static int getLanguage()
        {
            int s32Language_l = ValneTro.Properties.Settings.Default.language;
            if (s32Language_l < 0 || s32Language_l >= mainForm.textArray.GetLength(0))
            {
                s32Language_l = 1;
            }
            return s32Language_l;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(236, 40);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "lblMessage";
            this.lblMessage.UseMnemonic = false;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OK_Button.Location = new System.Drawing.Point(92, 64);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // GarririxMessageBox
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 99);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GarririxMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarririxMessageBox";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GarririxMessageBox_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.Button OK_Button;
    }
}

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Splash window shown while Communication.searchValneTro tries the serial ports. The search
    /// runs on the GUI thread and blocks it in port reads, so this window runs its own message
    /// loop on a thread of its own and stays responsive: its abort button sets abortBool, which
    /// the search polls between pings. myClose() (from any thread) closes the window and ends
    /// that thread.
    /// </summary>
    public class startupPicture : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set when the user aborts the search; read by the searching thread.
        /// </summary>
        public volatile bool abortBool = false;

        /// <summary>
        /// Set by myClose; a close without it is a user's close and counts as abort.
        /// </summary>
        private volatile bool bClosedByProgram_g = false;

        private Thread splashThread_g;
        private ManualResetEvent shownEvent_g = new ManualResetEvent(false);

        /// <summary>
        /// "Searching" texts, German and English like the rows of mainForm.textArray.
        /// </summary>
        private static readonly string[] sSearchText_ag =
        {
            "Das Gerät wird gesucht. Einen Moment Geduld bitte.",
            "Searching for the device. Please wait."
        };

        /// <summary>
        /// Opens the splash 100 pixels right of and below parentLocation_i (kept on that screen)
        /// and returns once it is shown.
        /// </summary>
        public startupPicture(Point parentLocation_i)
        {
            InitializeComponent();
            try
            {
                this.Icon = ValneTro.Properties.Resources.PF;
            }
            catch
            {
            }
            LogoPictureBox.Image = global::ValneTro.Properties.Resources.PFLogo;

            int s32Language_l = GarririxMessageBox.getLanguage();
            this.Text = mainForm.textArray[s32Language_l, (int)mainForm.textIndex.GarririxValneTro];
            lblSearching.Text = sSearchText_ag[Math.Min(s32Language_l, sSearchText_ag.Length - 1)];
            AbortButton.Text = mainForm.textArray[s32Language_l, (int)mainForm.textIndex.Abbrechen];

            Rectangle screen_l = Screen.FromPoint(parentLocation_i).WorkingArea;
            int s32X_l = Math.Max(screen_l.Left, Math.Min(parentLocation_i.X + 100, screen_l.Right - this.Width));
            int s32Y_l = Math.Max(screen_l.Top, Math.Min(parentLocation_i.Y + 100, screen_l.Bottom - this.Height));
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(s32X_l, s32Y_l);

            splashThread_g = new Thread(runSplash);
            splashThread_g.IsBackground = true;
            splashThread_g.SetApartmentState(ApartmentState.STA);
            splashThread_g.Start();
            // A window that takes longer than 5 s to appear must not hold up the search.
            shownEvent_g.WaitOne(5000);
        }

        /// <summary>
        /// Message loop of the splash thread; the window's handle is created here.
        /// </summary>
        private void runSplash()
        {
            if (!bClosedByProgram_g)
            {
                Application.Run(this);
            }
            shownEvent_g.Set();
        }

        /// <summary>
        /// Closes the splash and waits (at most 2 s) for its thread to end. Callable from any
        /// thread, also before the window has appeared.
        /// </summary>
        public void myClose()
        {
            // The flag is set first: a window whose handle does not exist yet closes itself in
            // its Shown handler.
            bClosedByProgram_g = true;
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(this.Close));
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            if (splashThread_g != null && splashThread_g != Thread.CurrentThread)
            {
                splashThread_g.Join(2000);
            }
        }

        private void startupPicture_Shown(object sender, EventArgs e)
        {
            shownEvent_g.Set();
            if (bClosedByProgram_g)
            {
                this.Close();
            }
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            abortBool = true;
            AbortButton.Enabled = false;
        }

        /// <summary>
        /// Only myClose closes the window; a user's close (Alt+F4) aborts the search instead, and
        /// the search then closes the window.
        /// </summary>
        private void startupPicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bClosedByProgram_g && e.CloseReason == CloseReason.UserClosing)
            {
                abortBool = true;
                AbortButton.Enabled = false;
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.lblSearching = new System.Windows.Forms.Label();
            this.AbortButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Location = new System.Drawing.Point(12, 12);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(296, 90);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 2;
            this.LogoPictureBox.TabStop = false;
            // 
            // lblSearching
            // 
            this.lblSearching.Location = new System.Drawing.Point(12, 110);
            this.lblSearching.Name = "lblSearching";
            this.lblSearching.Size = new System.Drawing.Size(296, 32);
            this.lblSearching.TabIndex = 1;
            this.lblSearching.Text = "Das Gerät wird gesucht. Einen Moment Geduld bitte.";
            this.lblSearching.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AbortButton
            // 
            this.AbortButton.Location = new System.Drawing.Point(122, 150);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(75, 23);
            this.AbortButton.TabIndex = 0;
            this.AbortButton.Text = "Abbrechen";
            this.AbortButton.UseVisualStyleBackColor = true;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // startupPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.AbortButton;
            this.ClientSize = new System.Drawing.Size(320, 185);
            this.ControlBox = false;
            this.Controls.Add(this.AbortButton);
            this.Controls.Add(this.lblSearching);
            this.Controls.Add(this.LogoPictureBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "startupPicture";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GarsaZa-safety";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.startupPicture_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.startupPicture_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label lblSearching;
        private System.Windows.Forms.Button AbortButton;
    }
}

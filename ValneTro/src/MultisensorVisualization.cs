/*
 * Evaluates a multi-sensor bus configuration string and draws it in a scrolling panel. The
 * constructor first turns the string into the list of occupied slots. InitializeComponent uses
 * that list to size the panel and set the status text. On every paint, busPanel_Paint lays out the
 * master, the bus lines and the slave boxes from the same list, and reads each serial number from
 * the raw string. The two static helpers can also be used without opening the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// Shows the multi-sensor bus read from the master (order 24): the master (slot 0) on top, the
    /// bus line below it and one box per configured slave with its bus address and serial number.
    /// The static helpers evaluate the 640-character configuration (32 slots of 20 characters;
    /// a free slot holds 20 characters 0xFF, an occupied one 19 serial characters and a 0).
    /// </summary>
    public class MultisensorVisualization : Form
    {
        private const int SLOT_COUNT_C = 32;
        private const int SLOT_LENGTH_C = 20;
        /// <summary>
        /// Layout in pixels: each column is a box plus a 20-pixel gap, and each slave row lies
        /// ROW_HEIGHT_C below the previous bus line.
        /// </summary>
        private const int BOX_WIDTH_C = 180;
        private const int BOX_HEIGHT_C = 46;
        private const int ROW_HEIGHT_C = 60;
        private const int COLUMNS_C = 4;

        /// <summary>
        /// The raw configuration is kept so getSerial can read serial numbers from it while
        /// painting.
        /// </summary>
        private readonly string sBusConfig_g;
        /// <summary>
        /// Occupied slots (element 0 = master) or null.
        /// </summary>
        private readonly int[] s32Devices_g;

        private Panel busPanel;
        private Label statusLabel;
        private Button closeButton;

        public MultisensorVisualization(string busConfig, Communication comm)
        {
            sBusConfig_g = busConfig;
            // The slot list must exist before InitializeComponent, which reads it for the panel
            // size and the status text.
            s32Devices_g = countDevices(busConfig);
            InitializeComponent();
        }

        /// <summary>
        /// Creates the controls in code and sizes them from the slave count. Rows are the slave
        /// count divided by 4, rounded up. The drawing is 20 + 4 × 200 = 820 pixels wide and 20 +
        /// 46 + 40 + rows × 60 + 20 high. Example: 6 slaves give 2 rows and a height of 246. The
        /// panel shows at most 480 pixels, and AutoScrollMinSize makes the rest scroll.
        /// </summary>
        private void InitializeComponent()
        {
            busPanel = new Panel();
            statusLabel = new Label();
            closeButton = new Button();
            this.SuspendLayout();

            int s32Slaves_l = (s32Devices_g != null) ? Math.Max(0, s32Devices_g.Length - 1) : 0;
            int s32Rows_l = (s32Slaves_l + COLUMNS_C - 1) / COLUMNS_C;
            int s32DrawingWidth_l = 20 + COLUMNS_C * (BOX_WIDTH_C + 20);
            int s32DrawingHeight_l = 20 + BOX_HEIGHT_C + 40 + s32Rows_l * ROW_HEIGHT_C + 20;

            busPanel.Location = new Point(12, 12);
            busPanel.Size = new Size(s32DrawingWidth_l + 20, Math.Min(s32DrawingHeight_l, 480));
            busPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            busPanel.AutoScroll = true;
            busPanel.AutoScrollMinSize = new Size(s32DrawingWidth_l, s32DrawingHeight_l);
            busPanel.BackColor = Color.White;
            busPanel.BorderStyle = BorderStyle.FixedSingle;
            busPanel.Paint += new PaintEventHandler(busPanel_Paint);
            busPanel.Scroll += new ScrollEventHandler(busPanel_Scroll);

            statusLabel.Location = new Point(12, busPanel.Bottom + 10);
            statusLabel.Size = new Size(busPanel.Width - 100, 20);
            statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            if (s32Devices_g == null)
            {
                statusLabel.Text = "Keine gültige Buskonfiguration.";
            }
            else if (s32Slaves_l == 1)
            {
                statusLabel.Text = "Master und 1 Slave";
            }
            else
            {
                statusLabel.Text = "Master und " + s32Slaves_l + " Slaves";
            }

            closeButton.Text = "OK";
            closeButton.Size = new Size(75, 23);
            closeButton.Location = new Point(busPanel.Right - closeButton.Width, busPanel.Bottom + 8);
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.DialogResult = DialogResult.OK;

            this.AcceptButton = closeButton;
            this.CancelButton = closeButton;
            this.ClientSize = new Size(busPanel.Right + 12, closeButton.Bottom + 12);
            this.Controls.Add(busPanel);
            this.Controls.Add(statusLabel);
            this.Controls.Add(closeButton);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Visualisierung Multisensorik";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Indices of the occupied slots (slot 0 = master) in ascending order, or null if the
        /// configuration is missing or shorter than 640 characters. Each character is one byte of
        /// the configuration; the count itself is Communication.countDevices.
        /// </summary>
        public static int[] countDevices(string busConfig)
        {
            // A null configuration gives null, which the window reports as an invalid
            // configuration.
            if (busConfig == null)
            {
                return null;
            }
            // Code page 28591 (Latin-1) maps each character 0..255 to the byte of the same value,
            // so the 0xFF fill and the 0 terminator reach the byte evaluation unchanged.
            return Communication.countDevices(System.Text.Encoding.GetEncoding(28591).GetBytes(busConfig));
        }

        /// <summary>
        /// Free slave slots (addresses 1..31 not occupied according to countDevices) in ascending
        /// order, or null if the configuration is missing or shorter than 640 characters. Slot 0
        /// belongs to the master and is never offered.
        /// </summary>
        public static int[] countFreeEntries(string busConfig)
        {
            int[] s32Occupied_l = countDevices(busConfig);
            if (s32Occupied_l == null)
            {
                return null;
            }
            System.Collections.Generic.List<int> freeSlots_l = new System.Collections.Generic.List<int>();
            // Example: occupied slots {0, 3, 5} give 1, 2, 4 and 6..31, which is 29 free
            // addresses.
            for (int s32Slot_l = 1; s32Slot_l < SLOT_COUNT_C; s32Slot_l++)
            {
                if (Array.IndexOf(s32Occupied_l, s32Slot_l) < 0)
                {
                    freeSlots_l.Add(s32Slot_l);
                }
            }
            return freeSlots_l.ToArray();
        }

        /// <summary>
        /// Serial number stored in a slot: its first 19 characters up to the first 0.
        /// </summary>
        private string getSerial(int s32Slot_i)
        {
            // Slot n starts at character n × 20. For example, slot 3 covers characters 60..79, and
            // the serial is read only from 60..78.
            int s32Start_l = s32Slot_i * SLOT_LENGTH_C;
            // A configuration too short for this slot yields an empty serial instead of an
            // exception from Substring.
            if (sBusConfig_g == null || sBusConfig_g.Length < s32Start_l + SLOT_LENGTH_C)
            {
                return "";
            }
            string sSerial_l = sBusConfig_g.Substring(s32Start_l, SLOT_LENGTH_C - 1);
            int s32Nul_l = sSerial_l.IndexOf('\0');
            if (s32Nul_l >= 0)
            {
                sSerial_l = sSerial_l.Substring(0, s32Nul_l);
            }
            return sSerial_l.Trim();
        }

        /// <summary>
        /// The drawing is offset by AutoScrollPosition, so the whole panel is repainted after a
        /// scroll.
        /// </summary>
        private void busPanel_Scroll(object sender, ScrollEventArgs e)
        {
            busPanel.Invalidate();
        }

        private void busPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // AutoScrollPosition is zero or negative. Translating by it lets all drawing use fixed
            // drawing coordinates while the panel is scrolled.
            g.TranslateTransform(busPanel.AutoScrollPosition.X, busPanel.AutoScrollPosition.Y);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Without a slot list the status text is drawn in the panel instead of devices.
            if (s32Devices_g == null || s32Devices_g.Length == 0)
            {
                g.DrawString(statusLabel.Text, this.Font, Brushes.Black, 20, 20);
                return;
            }

            int s32Slaves_l = s32Devices_g.Length - 1;
            // Between 1 and 4 columns are used. The bus runs between the centres of the first and
            // last used columns, and the master box is centred above it. Example: 2 slaves put the
            // bus from x = 110 to x = 310 and the master at x = 120, with its centre at 210.
            int s32Columns_l = Math.Max(1, Math.Min(COLUMNS_C, s32Slaves_l));
            int s32BusLeft_l = 20 + BOX_WIDTH_C / 2;
            int s32BusRight_l = 20 + (s32Columns_l - 1) * (BOX_WIDTH_C + 20) + BOX_WIDTH_C / 2;
            Rectangle rectMaster_l = new Rectangle(20 + (s32BusRight_l - s32BusLeft_l) / 2, 20, BOX_WIDTH_C, BOX_HEIGHT_C);
            // For the master at y = 20 with height 46, the first bus line lies at y = 86.
            int s32BusY_l = rectMaster_l.Bottom + 20;

            using (Pen penBus_l = new Pen(Color.DimGray, 3F))
            {
                if (s32Slaves_l > 0)
                {
                    // Master drop, the horizontal bus line of each row and the row connections.
                    g.DrawLine(penBus_l, rectMaster_l.Left + BOX_WIDTH_C / 2, rectMaster_l.Bottom, rectMaster_l.Left + BOX_WIDTH_C / 2, s32BusY_l);
                    int s32Rows_l = (s32Slaves_l + COLUMNS_C - 1) / COLUMNS_C;
                    for (int s32Row_l = 0; s32Row_l < s32Rows_l; s32Row_l++)
                    {
                        int s32LineY_l = s32BusY_l + s32Row_l * ROW_HEIGHT_C;
                        // Each row's line spans the used columns and is widened if needed to reach
                        // the master's drop.
                        g.DrawLine(penBus_l, Math.Min(s32BusLeft_l, rectMaster_l.Left + BOX_WIDTH_C / 2), s32LineY_l, Math.Max(s32BusRight_l, rectMaster_l.Left + BOX_WIDTH_C / 2), s32LineY_l);
                        if (s32Row_l > 0)
                        {
                            // Rows after the first are joined on the left by a riser at x = 8. Two
                            // short horizontals connect that riser to the start of both lines.
                            g.DrawLine(penBus_l, 8, s32LineY_l - ROW_HEIGHT_C, 8, s32LineY_l);
                            g.DrawLine(penBus_l, 8, s32LineY_l - ROW_HEIGHT_C, s32BusLeft_l, s32LineY_l - ROW_HEIGHT_C);
                            g.DrawLine(penBus_l, 8, s32LineY_l, s32BusLeft_l, s32LineY_l);
                        }
                    }
                }
                drawDevice(g, rectMaster_l, "Master (Adresse " + s32Devices_g[0] + ")", getSerial(s32Devices_g[0]));

                for (int i = 1; i < s32Devices_g.Length; i++)
                {
                    // Slave i goes to column (i − 1) % 4 and row (i − 1) / 4. Example: the 6th
                    // slave sits in column 1 of row 1 at x = 220. Its bus line is at y = 146 and
                    // its box top at y = 156.
                    int s32Column_l = (i - 1) % COLUMNS_C;
                    int s32Row_l = (i - 1) / COLUMNS_C;
                    int s32LineY_l = s32BusY_l + s32Row_l * ROW_HEIGHT_C;
                    Rectangle rectSlave_l = new Rectangle(20 + s32Column_l * (BOX_WIDTH_C + 20), s32LineY_l + 10, BOX_WIDTH_C, BOX_HEIGHT_C - 6);
                    using (Pen penDrop_l = new Pen(Color.DimGray, 2F))
                    {
                        g.DrawLine(penDrop_l, rectSlave_l.Left + BOX_WIDTH_C / 2, s32LineY_l, rectSlave_l.Left + BOX_WIDTH_C / 2, rectSlave_l.Top);
                    }
                    drawDevice(g, rectSlave_l, "Slave Adresse " + s32Devices_g[i], getSerial(s32Devices_g[i]));
                }
            }
        }

        /// <summary>
        /// One device box with its title and serial number.
        /// </summary>
        private void drawDevice(Graphics g, Rectangle rect_i, string sTitle_i, string sSerial_i)
        {
            // The title is drawn bold in the upper half and "SN" plus the serial in the lower
            // half. Both are centred and trimmed with an ellipsis so long text stays inside the
            // box. The font and format are disposed after each box.
            using (Font fontBold_l = new Font(this.Font, FontStyle.Bold))
            using (StringFormat format_l = new StringFormat())
            {
                g.FillRectangle(SystemBrushes.Window, rect_i);
                g.DrawRectangle(Pens.Black, rect_i);
                format_l.Alignment = StringAlignment.Center;
                format_l.Trimming = StringTrimming.EllipsisCharacter;
                RectangleF rectTitle_l = new RectangleF(rect_i.X + 2, rect_i.Y + 3, rect_i.Width - 4, rect_i.Height / 2F);
                RectangleF rectSerial_l = new RectangleF(rect_i.X + 2, rect_i.Y + rect_i.Height / 2F, rect_i.Width - 4, rect_i.Height / 2F - 2);
                g.DrawString(sTitle_i, fontBold_l, Brushes.Black, rectTitle_l, format_l);
                g.DrawString("SN " + sSerial_i, this.Font, Brushes.Black, rectSerial_l, format_l);
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace ValneTro
{
    public partial class mainForm
    {
        /// <summary>
        /// Creates the primary window of the program.
        /// </summary>
        public mainForm() : this(true)
        {
        }

        /// <summary>
        /// Creates a window. Only the primary window restores its saved size, position and state;
        /// the bus participant windows (false) are set up afterwards by changeFormToSlave.
        /// </summary>
        /// <param name="bIsMainWindow_i">true for the primary window, false for a participant window</param>
        public mainForm(bool bIsMainWindow_i)
        {
            InitializeComponent();

            // Tab positions while no page is removed (changeFormToSlave lowers them).
            s32TabIndexAnmelden = 0;
            s32TabIndexStandard = 1;
            s32TabIndexExpert = 2;
            s32TabIndexDiagnose = 3;
            s32TabIndexMultisensorik = 4;
            s32TabIndexFreigabe = 5;
            s32TabIndexProtokoll = 6;

            // The service pages Systemtest (7) and Debug_USB (8) are parked and removed; level 3
            // adds them again, log-off and levels 1 and 2 remove them.
            TempTabPage = SystemTestTab;
            TempTabPage2 = Debug_USB;
            tabControl1.TabPages.Remove(TempTabPage2);
            tabControl1.TabPages.Remove(TempTabPage);

            components = new System.ComponentModel.Container();
            // Checks the idle time every five seconds for the automatic log-off: longer than its
            // one-second wait, so a log-off is done before the next check could start another.
            myTimeout_g = new System.Windows.Forms.Timer(components);
            myTimeout_g.Interval = 5000;
            myTimeout_g.Tick += new System.EventHandler(myTimeout_g_Tick);
            // One-shot: the tick handler stops it after resetting the check marks of the read and
            // write buttons.
            resetParameterButtonsTimer = new System.Windows.Forms.Timer(components);
            resetParameterButtonsTimer.Interval = 3000;
            resetParameterButtonsTimer.Tick += new System.EventHandler(resetParameterButtonsTimer_Tick);

            if (bIsMainWindow_i)
            {
                Load += new System.EventHandler(mainForm_Load);
            }
            FormClosing += new FormClosingEventHandler(closeMainForm);
            Resize += new System.EventHandler(mainForm_Resize);
            chart1.CustomizeLegend += new EventHandler<System.Windows.Forms.DataVisualization.Charting.CustomizeLegendEventArgs>(chart1_CustomizeLegend);
            chart2.CustomizeLegend += new EventHandler<System.Windows.Forms.DataVisualization.Charting.CustomizeLegendEventArgs>(chart2_CustomizeLegend);
            PasswordEbene1TextBox.KeyDown += new KeyEventHandler(PasswordEbene1TextBox_KeyDown);
            PasswordEbene2TextBox.KeyDown += new KeyEventHandler(PasswordEbene2TextBox_KeyDown);
            StandardTab.SizeChanged += new System.EventHandler(Standard_SizeChanged);
            ExpertenModusTab.SizeChanged += new System.EventHandler(Experten_SizeChanged);

            writeLabelsInCurrentLanguage();

            // Debug text of each raw error code, shown by the Debug_USB tab (order 7): the code
            // and the first line of the customer message of its group.
            for (int i = 0; i < ErrorMessageArray.Length; i++)
            {
                ErrorMessageArray[i] = i.ToString() + " (0x" + i.ToString("X2") + "): "
                    + getDeviceErrorForCustomer(-1, i).Split('\n')[0];
            }

            myTimeout_g.Start();
        }
    }
}

#pragma warning disable 1591
#pragma warning disable 1101
#pragma warning disable 1573
#pragma warning disable 1572
#pragma warning disable 1570
#pragma warning disable 1734
#pragma warning disable CS1571

namespace ValneTro
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            firmwareVersionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            SerialnumberStatusStrip = new System.Windows.Forms.ToolStripStatusLabel();
            MusBusAddrStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            SeperatorStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            LevelStatusStrip = new System.Windows.Forms.ToolStripStatusLabel();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BenutzerdatenOeffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            benutzerdatenSpeichernUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            expertenmodusAktivierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            wandler2AbmeldenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            grenzenSichtbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            GrenzenWEinsSichtbarMenue = new System.Windows.Forms.ToolStripMenuItem();
            GrenzenWZweiSichtbarMenue = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            spracheAendernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DisplayInchAndFahrenheitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            infoAnGarririxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            passwort1AendernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            passwort2AendernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            passwortAendernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            StdParameterMenueItem = new System.Windows.Forms.ToolStripMenuItem();
            angeschlossenesGerätToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            einzelnerTeilnehmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gesamterBusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            statusLesenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            USBVerhaltenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            USBVerhaltenToolStripMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
            ResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            wwwmayserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ResetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            wRITEINTERNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rEADPROTOCOLSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rEADDEVICEHISTORYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            GET_SAMPLES_SAME_CYCLE_BUTTON = new System.Windows.Forms.ToolStripMenuItem();
            messagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            label11 = new System.Windows.Forms.Label();
            Debug_USB = new System.Windows.Forms.TabPage();
            AddressPanel = new System.Windows.Forms.Panel();
            radioButton33 = new System.Windows.Forms.RadioButton();
            radioButton34 = new System.Windows.Forms.RadioButton();
            radioButton35 = new System.Windows.Forms.RadioButton();
            radioButton30 = new System.Windows.Forms.RadioButton();
            radioButton31 = new System.Windows.Forms.RadioButton();
            radioButton32 = new System.Windows.Forms.RadioButton();
            radioButton9 = new System.Windows.Forms.RadioButton();
            radioButton28 = new System.Windows.Forms.RadioButton();
            radioButton29 = new System.Windows.Forms.RadioButton();
            Addr_03_RadioButton = new System.Windows.Forms.RadioButton();
            Addr_02_RadioButton = new System.Windows.Forms.RadioButton();
            Addr_01_RadioButton = new System.Windows.Forms.RadioButton();
            Addr_00_RadioButton = new System.Windows.Forms.RadioButton();
            Addr_FF_RadioButton = new System.Windows.Forms.RadioButton();
            Addr_Broadcast_RadioButton = new System.Windows.Forms.RadioButton();
            Addr_Ignore_RadioButton = new System.Windows.Forms.RadioButton();
            clearReceivedDataButton = new System.Windows.Forms.Button();
            receivedDataRichTextBox = new System.Windows.Forms.RichTextBox();
            SendButton = new System.Windows.Forms.Button();
            RequestPanel = new System.Windows.Forms.Panel();
            radioButton36 = new System.Windows.Forms.RadioButton();
            radioButton6 = new System.Windows.Forms.RadioButton();
            radioButton27 = new System.Windows.Forms.RadioButton();
            radioButton4 = new System.Windows.Forms.RadioButton();
            radioButton5 = new System.Windows.Forms.RadioButton();
            radioButton3 = new System.Windows.Forms.RadioButton();
            radioButton25 = new System.Windows.Forms.RadioButton();
            radioButton24 = new System.Windows.Forms.RadioButton();
            radioButton2 = new System.Windows.Forms.RadioButton();
            radioButton23 = new System.Windows.Forms.RadioButton();
            radioButton1 = new System.Windows.Forms.RadioButton();
            radioButton22 = new System.Windows.Forms.RadioButton();
            radioButton17 = new System.Windows.Forms.RadioButton();
            radioButton21 = new System.Windows.Forms.RadioButton();
            radioButton19 = new System.Windows.Forms.RadioButton();
            radioButton18 = new System.Windows.Forms.RadioButton();
            radioButton16 = new System.Windows.Forms.RadioButton();
            radioButton15 = new System.Windows.Forms.RadioButton();
            radioButton14 = new System.Windows.Forms.RadioButton();
            radioButton13 = new System.Windows.Forms.RadioButton();
            radioButton12 = new System.Windows.Forms.RadioButton();
            radioButton11 = new System.Windows.Forms.RadioButton();
            radioButton10 = new System.Windows.Forms.RadioButton();
            radioButton8 = new System.Windows.Forms.RadioButton();
            radioButton7 = new System.Windows.Forms.RadioButton();
            SystemTestTab = new System.Windows.Forms.TabPage();
            AutomVerstButton = new System.Windows.Forms.Button();
            AutomIntensButton = new System.Windows.Forms.Button();
            SystemTestLeseAlarmButton = new System.Windows.Forms.Button();
            SystemTestTeachInButton = new System.Windows.Forms.Button();
            ReadErrorCodesButton = new System.Windows.Forms.Button();
            richTextBoxPrintFresAndOther = new RichTextBoxPrintCtrl();
            LeseWandlerWerteButton = new System.Windows.Forms.Button();
            ProtokollTab = new System.Windows.Forms.TabPage();
            ProtokollSpeichernUnterButton = new System.Windows.Forms.Button();
            ProtokollOeffnenButton = new System.Windows.Forms.Button();
            ProtokollRichTextBox = new RichTextBoxPrintCtrl();
            ProtokollDruckenButton = new System.Windows.Forms.Button();
            ProtokollErzeugenButton = new System.Windows.Forms.Button();
            SchutzfeldTab = new System.Windows.Forms.TabPage();
            FreigabePanel = new System.Windows.Forms.Panel();
            lblInitRelease = new System.Windows.Forms.Label();
            ctrlPrgCircleInitRelease = new ValneTro.Controls.ctrlProgressCircle();
            FreigabeLabel1 = new System.Windows.Forms.Label();
            FreigabeWandler2Label = new System.Windows.Forms.Label();
            FreigabeWandler1Label = new System.Windows.Forms.Label();
            SchutzfeldWandler2ProgressBar = new ColoredProgressBar();
            FreigabeDistanzanzeigeWZweiGroupBox = new System.Windows.Forms.GroupBox();
            FreigabeDistanzLabelWZwei = new System.Windows.Forms.Label();
            FreigabeQuittierenButton = new System.Windows.Forms.Button();
            FreigabeMeldungLabel = new System.Windows.Forms.Label();
            FreigabeSchutzfeldueberpruefungCheckBox = new System.Windows.Forms.CheckBox();
            FreigabeF0CheckBox = new System.Windows.Forms.CheckBox();
            FreigabeTeachInCheckBox = new System.Windows.Forms.CheckBox();
            SchutzfeldWandler1ProgressBar = new ColoredProgressBar();
            FreigabeDistanzanzeigeWEinsGroupBox = new System.Windows.Forms.GroupBox();
            FreigabeDistanzLabelWEins = new System.Windows.Forms.Label();
            FreigabeAbbrechen_Button = new System.Windows.Forms.Button();
            SchutzfeldStartGlobal_Button = new System.Windows.Forms.Button();
            MultisensorikTabPage = new System.Windows.Forms.TabPage();
            TeachAllButton = new System.Windows.Forms.Button();
            MultisensorikGeraetWirdMasterButton = new System.Windows.Forms.Button();
            MultisensorikGeraetWirdStandAloneButton = new System.Windows.Forms.Button();
            MultisensorikSchutzfeldueberpruefung = new System.Windows.Forms.Button();
            MultisensorikDiagnoseEinzeln = new System.Windows.Forms.Button();
            MultisensorikVisualisierungButton = new System.Windows.Forms.Button();
            MultisensorikGeraetHinzuButton = new System.Windows.Forms.Button();
            MultisensorikGeraetAbmeldenButton = new System.Windows.Forms.Button();
            MultisensorikEinrichtenButton = new System.Windows.Forms.Button();
            DiagnoseTabPage = new System.Windows.Forms.TabPage();
            DiagnoseWZweiGroupBox = new System.Windows.Forms.GroupBox();
            Datenpaket2Checkbox = new System.Windows.Forms.CheckBox();
            WandlerAuswahlComboBox_W2 = new System.Windows.Forms.ComboBox();
            PaketAuswahlComboBox_W2 = new System.Windows.Forms.ComboBox();
            DiagnoseWZweiTVGCheckBox = new System.Windows.Forms.CheckBox();
            DiagnoseWZweiEchoOszCheckBox = new System.Windows.Forms.CheckBox();
            DiagnoseWZweiEchoCheckbox = new System.Windows.Forms.CheckBox();
            DiagnoseDistanceWZweiGroupBox = new System.Windows.Forms.GroupBox();
            DiagnoseWZweiDistanzanzeigeFeld = new System.Windows.Forms.Label();
            chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            DiagnoseWEinsWZweiGroupBox = new System.Windows.Forms.GroupBox();
            frameWandlerTest = new System.Windows.Forms.GroupBox();
            btTestStandardEinstellung = new System.Windows.Forms.Button();
            btTestEchoAmplitude = new System.Windows.Forms.Button();
            btTestNahbereich = new System.Windows.Forms.Button();
            lblTeachInActive = new System.Windows.Forms.Label();
            PermanentEchoCheckBox = new System.Windows.Forms.CheckBox();
            DiagnoseWEinsWZweiTempTable = new System.Windows.Forms.TableLayoutPanel();
            DiagnoseWEinsWZweiTempLabel = new System.Windows.Forms.Label();
            Average64Checkbox = new System.Windows.Forms.CheckBox();
            Average32Checkbox = new System.Windows.Forms.CheckBox();
            BalkenCheckbox = new System.Windows.Forms.CheckBox();
            Average16Checkbox = new System.Windows.Forms.CheckBox();
            GarririxLogoDiagnosePictureBox = new System.Windows.Forms.PictureBox();
            DiagnoseWEinsWZweiTeachInIn = new System.Windows.Forms.Button();
            DiagnoseWEinsWZweiEinzelechoButton = new System.Windows.Forms.Button();
            DiagnoseWEinsWZweiAuswahlOszi = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            DiagnoseWEinsWZweiAuswahlOsziDigital = new System.Windows.Forms.RadioButton();
            TableLayoutEchoRequestRepetitions = new System.Windows.Forms.TableLayoutPanel();
            EchoRequestRepetitionsValueLabel = new System.Windows.Forms.Label();
            EchoRequestRepetitionsLabel = new System.Windows.Forms.Label();
            DiagnoseWEinsWZweiAuswahlOsziAnalog = new System.Windows.Forms.RadioButton();
            DiagnoseWEinsWZweiAuswahlOsziSampleDifferenz = new System.Windows.Forms.RadioButton();
            DiagnoseWEinsWZweiAuswahlOsziTeachreferenz = new System.Windows.Forms.RadioButton();
            DiagnoseWEinsGroupBox = new System.Windows.Forms.GroupBox();
            Datenpaket1Checkbox = new System.Windows.Forms.CheckBox();
            WandlerAuswahlComboBox_W1 = new System.Windows.Forms.ComboBox();
            PaketAuswahlComboBox_W1 = new System.Windows.Forms.ComboBox();
            DiagnoseWEinsTVGCheckBox = new System.Windows.Forms.CheckBox();
            DiagnoseWEinsEchoOszCheckBox = new System.Windows.Forms.CheckBox();
            DiagnoseWEinsEchoCheckbox = new System.Windows.Forms.CheckBox();
            DiagnoseDistanceWEinsGroupBox = new System.Windows.Forms.GroupBox();
            DiagnoseWEinsDistanzanzeigeFeld = new System.Windows.Forms.Label();
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ExpertenModusTab = new System.Windows.Forms.TabPage();
            ExpertenmodusWEinsWZweiGroupBox = new System.Windows.Forms.GroupBox();
            GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig = new System.Windows.Forms.GroupBox();
            ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG = new System.Windows.Forms.RadioButton();
            ExpertenWeinsWzweiTempCompTransmissionCheckbox = new System.Windows.Forms.CheckBox();
            BenutzerWEinsWZweiStoerungFrame = new System.Windows.Forms.GroupBox();
            ExpertenWEinsWZweiStoerunterdrMesszyklenLabel = new System.Windows.Forms.Label();
            ExpertenWEinsWZweiStoerunterdrZeitTextBox = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            ExpertenWEinsWZweiStoerungButtonHochRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiStoerungButtonMittelRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiStoerungRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiTemKompensation = new System.Windows.Forms.GroupBox();
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2 = new System.Windows.Forms.Panel();
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2UnitLabel = new System.Windows.Forms.Label();
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1 = new System.Windows.Forms.Panel();
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1RangeLabel = new System.Windows.Forms.Label();
            ExpertenWEinsWZweiTempKompNTC_ErsatzPanel = new System.Windows.Forms.Panel();
            ExpertenWEinsWZweiTempKompNTC_ErsatzLabel = new System.Windows.Forms.Label();
            ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel = new System.Windows.Forms.Panel();
            ExpertenWEinsWZweiTempKompKonst18_ErsatzLabel = new System.Windows.Forms.Label();
            ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox = new System.Windows.Forms.CheckBox();
            ExpertenTempKompPanel = new System.Windows.Forms.Panel();
            ExpertenWEinsWZweiTempKompensationEingabefeld = new System.Windows.Forms.TextBox();
            ExpertenWEinsWZweiTempKompEingabe_RadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiTempKompNTC_RadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsWZweiTempKompKonst18_RadioButton = new System.Windows.Forms.RadioButton();
            panel2 = new System.Windows.Forms.Panel();
            ExpertenParameterSchreibenButton = new System.Windows.Forms.Button();
            ExpertenParameterLesenButton = new System.Windows.Forms.Button();
            GarririxLogoExpertenPictureBox = new System.Windows.Forms.PictureBox();
            ExpertenmodusWZweiGroupBox = new System.Windows.Forms.GroupBox();
            BenutzerWZweiEchoverbreiterungTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWZweiHystereseUnitLabel = new System.Windows.Forms.Label();
            ExpertenWZweiMehrfachscanTextfeld3 = new System.Windows.Forms.Label();
            ExpertenWZweiEchoverbreiterungUnitLabel = new System.Windows.Forms.Label();
            ExpertenWZweiNahfeldUnitLabel = new System.Windows.Forms.Label();
            ExpertenWZweiEinschaltverzTextfeld3 = new System.Windows.Forms.Label();
            BenutzerWZweiHystereseTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWZweiEchoverbreiterungTextfeld2 = new System.Windows.Forms.Label();
            ExpertenWZweiSendespGroupBox = new System.Windows.Forms.GroupBox();
            ExpertenWZweiSendeintensitaetErsatzPanel = new System.Windows.Forms.Panel();
            ExpertenWZweiSendeintensitaetKleinLabel = new System.Windows.Forms.Label();
            ExpertenWZweiSendeintensitaetMittelLabel = new System.Windows.Forms.Label();
            ExpertenWZweiSendeintensitaetHochLabel = new System.Windows.Forms.Label();
            ExpertenWZweiSendeintensMaximumLabel = new System.Windows.Forms.Label();
            ExpertenWZweiSendeintensitaetPanel = new System.Windows.Forms.Panel();
            ExpertenWZweiSendeintensitaetMaximalRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWZweiSendeintensitaetHochRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWZweiSendeintensitaetMittelRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWZweiSendeintensitaetKleinRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWZweiTVGgroupBox = new System.Windows.Forms.GroupBox();
            ExpertenWZweiTVGErsatzPanel = new System.Windows.Forms.Panel();
            label52 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            ExpertenWZweiTVGPanel = new System.Windows.Forms.Panel();
            ExpertenWZweiTVG2RadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWZweiTVG1RadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWZweiHystereseEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWZweiHystereseTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWZweiEchoverbreiterungEingabefeld = new System.Windows.Forms.TextBox();
            ExpertenWZweiNahfeldEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWZweiNahfeldTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWZweiNahfeldTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWZweiEinschaltverzEingabefeld = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            BenutzerWZweiEinschaltverzTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWZweiMehrfachscanEingabefeld = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            BenutzerWZweiMehrfachscanTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWZweiEmpfindlichkeitEingabefeld = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            BenutzerWZweiEmpfindlichkeitTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWZweiVerstaerkungEingabefeld = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            BenutzerWZweiVerstaerkungTextfeld1 = new System.Windows.Forms.Label();
            ExpertenmodusWEinsGroupBox = new System.Windows.Forms.GroupBox();
            ExpertenWEinsHystereseUnitLabel = new System.Windows.Forms.Label();
            ExpertenWEinsEchoverbreiterungUnitLabel = new System.Windows.Forms.Label();
            ExpertenWEinsNahfeldUnitLabel = new System.Windows.Forms.Label();
            ExpertenWEinsMehrfachscanTextfeld3 = new System.Windows.Forms.Label();
            ExpertenWEinsEinschaltverzTextfeld3 = new System.Windows.Forms.Label();
            ExpertenWEinsTVGgroupBox = new System.Windows.Forms.GroupBox();
            ExpertenWEinsTVGErsatzPanel = new System.Windows.Forms.Panel();
            label51 = new System.Windows.Forms.Label();
            label50 = new System.Windows.Forms.Label();
            ExpertenWEinsTVGPanel = new System.Windows.Forms.Panel();
            ExpertenWEinsTVG2RadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsTVG1RadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsSendespGroupBox = new System.Windows.Forms.GroupBox();
            ExpertenWEinsSendeintensitaetErsatzPanel = new System.Windows.Forms.Panel();
            ExpertenWEinsSendeintensitaetKleinLabel = new System.Windows.Forms.Label();
            ExpertenWEinsSendeintensitaetMittelLabel = new System.Windows.Forms.Label();
            ExpertenWEinsSendeintensitaetHochLabel = new System.Windows.Forms.Label();
            ExpertenWEinsSendeintensMaximumLabel = new System.Windows.Forms.Label();
            ExpertenWEinsSendeintensitaetPanel = new System.Windows.Forms.Panel();
            ExpertenWEinsSendeintensitaetMaximalRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsSendeintensitaetHochRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsSendeintensitaetMittelRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsSendeintensitaetKleinRadioButton = new System.Windows.Forms.RadioButton();
            ExpertenWEinsHystereseEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsHystereseTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWEinsHystereseTextfeld1 = new System.Windows.Forms.Label();
            BenutzerWEinsEchoverbreiterungTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWEinsEchoverbreiterungEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsEchoverbreiterungTextfeld2 = new System.Windows.Forms.Label();
            ExpertenWEinsNahfeldEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsNahfeldTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWEinsNahfeldTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWEinsEinschaltverzEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsEinschaltverzTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWEinsEinschaltverzTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWEinsMehrfachscanEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsMehrfachscanTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWEinsMehrfachscanTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWEinsEmpfindlichkeitEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsEmpfindlichkeitTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWEinsEmpfindlichkeitTextfeld1 = new System.Windows.Forms.Label();
            ExpertenWEinsVerstaerkungEingabefeld = new System.Windows.Forms.TextBox();
            BenutzerWEinsVerstaerkungTextfeld2 = new System.Windows.Forms.Label();
            BenutzerWEinsVerstaerkungTextfeld1 = new System.Windows.Forms.Label();
            StandardTab = new System.Windows.Forms.TabPage();
            StandardWZweiGroupBox = new System.Windows.Forms.GroupBox();
            StandardWZweiBereichsaufteilung = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            WZweiBereichsaufteilungLabelEinBerZwBer = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            StandardWZweiSP1Textfeld = new System.Windows.Forms.Label();
            StandardWZweiSP2UnitLabel = new System.Windows.Forms.Label();
            StandardWZweiSP2Textfeld = new System.Windows.Forms.Label();
            StandardWZweiSP1UnitLabel = new System.Windows.Forms.Label();
            StandardWZweiSP1RangeLabel = new System.Windows.Forms.Label();
            StandardWZweiSP2RangeLabel = new System.Windows.Forms.Label();
            StandardWZweiSP2Eingabefeld = new System.Windows.Forms.TextBox();
            StandardWZweiSP1Eingabefeld = new System.Windows.Forms.TextBox();
            StandardWZweiBetriebsartFrame = new System.Windows.Forms.GroupBox();
            StandardBetriebsartWZweiErsatzPanel = new System.Windows.Forms.Panel();
            StandardWZweiBetriebsartNurHauptachseLabel = new System.Windows.Forms.Label();
            StandardWZweiBetriebsartNormalLabel = new System.Windows.Forms.Label();
            StandardBetriebsartPanelWZwei = new System.Windows.Forms.Panel();
            StandardWZweiBetriebsartBereichNurHauptachseButton = new System.Windows.Forms.RadioButton();
            StandardWZweiBetriebsartBereichNormalButton = new System.Windows.Forms.RadioButton();
            StandardWZweiImageLabelSchutzfeld2 = new System.Windows.Forms.Label();
            StandardWZweiImageLabelSchutzfeld = new System.Windows.Forms.Label();
            StandardWZweiImageLabelWarnfeld = new System.Windows.Forms.Label();
            Wandler2BetriebsartPictureBox = new System.Windows.Forms.PictureBox();
            StandardWEinsWZwei = new System.Windows.Forms.GroupBox();
            StandardWEinsWZweiSerialDistanceOutSDOAktivCheckBox = new System.Windows.Forms.CheckBox();
            StandardWEinsWZweiPowerOn = new System.Windows.Forms.GroupBox();
            StandardPowerOnErsatzPanel = new System.Windows.Forms.Panel();
            StandardWEinsWZweiPowerOnOhneS = new System.Windows.Forms.Label();
            StandardWEinsWZweiPowerOnMitS = new System.Windows.Forms.Label();
            StandardPowerOnPanel = new System.Windows.Forms.Panel();
            StandardPowerOnSofort = new System.Windows.Forms.RadioButton();
            StandardPowerOnSchuztfeldVerletzen = new System.Windows.Forms.RadioButton();
            StandardWEinsWZweiAutomWiederanlaufGroupBox = new System.Windows.Forms.GroupBox();
            StandardAutomWiederanlaufSekundenTextfeld = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            StandardWEinsWZweiAutomWideranMesszyklenLabel = new System.Windows.Forms.Label();
            StandardWiederAnlaufTextbox = new System.Windows.Forms.TextBox();
            StandardWEinsWZweiOSSDVerdrahtungGroupBox = new System.Windows.Forms.GroupBox();
            StandardOSSDVerdrahtungNurMasterRadioButton = new System.Windows.Forms.RadioButton();
            StandardOSSDVerdrahtungAlleEinzelnRadioButton = new System.Windows.Forms.RadioButton();
            panel1 = new System.Windows.Forms.Panel();
            StandardParameterSchreibenButton = new System.Windows.Forms.Button();
            StandardParameterLesenButton = new System.Windows.Forms.Button();
            GarririxLogoStandardPictureBox = new System.Windows.Forms.PictureBox();
            StandardWEinsWZweiMeldeausgaenge = new System.Windows.Forms.GroupBox();
            StandardMeldeausgaengeErsatzPanel = new System.Windows.Forms.Panel();
            StandardWEinsWZweiMeldeausOeffner = new System.Windows.Forms.Label();
            StandardWEinsWZweiMeldeausSchliesser = new System.Windows.Forms.Label();
            StandardMeldeausgaengePanel = new System.Windows.Forms.Panel();
            StandardWEinsWZweiMeldeausgLowAktivRadioButton = new System.Windows.Forms.RadioButton();
            StandardWEinsWZweiMeldeausgHighAktivRadioButton = new System.Windows.Forms.RadioButton();
            GrossesBild = new System.Windows.Forms.PictureBox();
            StandardWEinsGroupBox = new System.Windows.Forms.GroupBox();
            StandardWEinsBereichsaufteilung = new System.Windows.Forms.GroupBox();
            StandardWEinsAreasTable = new System.Windows.Forms.TableLayoutPanel();
            WEinsBereichsaufteilungLabelEinBerZwBer = new System.Windows.Forms.Label();
            StandardWEinsBereichsaufteilungTable = new System.Windows.Forms.TableLayoutPanel();
            StandardWEinsSP1Textfeld = new System.Windows.Forms.Label();
            StandardWEinsSP2UnitLabel = new System.Windows.Forms.Label();
            StandardWEinsSP2Textfeld = new System.Windows.Forms.Label();
            StandardWEinsSP1UnitLabel = new System.Windows.Forms.Label();
            StandardWEinsSP1RangeLabel = new System.Windows.Forms.Label();
            StandardWEinsSP2RangeLabel = new System.Windows.Forms.Label();
            StandardWEinsSP2Eingabefeld = new System.Windows.Forms.TextBox();
            StandardWEinsSP1Eingabefeld = new System.Windows.Forms.TextBox();
            StandardWEinsBetriebsartFrame = new System.Windows.Forms.GroupBox();
            StandardBetriebsartWEinsErsatzPanel = new System.Windows.Forms.Panel();
            StandardWEinsBetriebsartNurHauptachseLabel = new System.Windows.Forms.Label();
            StandardWEinsBetriebsartNormalLabel = new System.Windows.Forms.Label();
            StandardBetriebsartPanelWEins = new System.Windows.Forms.Panel();
            StandardWEinsBetriebsartBereichNurHauptachseButton = new System.Windows.Forms.RadioButton();
            StandardWEinsBetriebsartBereichNormalButton = new System.Windows.Forms.RadioButton();
            StandardWEinsImageLabelSchutzfeld2 = new System.Windows.Forms.Label();
            StandardWEinsImageLabelWarnfeld = new System.Windows.Forms.Label();
            StandardWEinsImageLabelSchutzfeld = new System.Windows.Forms.Label();
            Wandler1BetriebsartPictureBox = new System.Windows.Forms.PictureBox();
            AnmeldenTabPage = new System.Windows.Forms.TabPage();
            AnzeigeUndParametrierungLabel = new System.Windows.Forms.Label();
            nurAnzeigeLabel = new System.Windows.Forms.Label();
            Password1TextBoxPanel = new System.Windows.Forms.Panel();
            PasswordEbene1TextBox = new System.Windows.Forms.TextBox();
            Password2TextBoxPanel = new System.Windows.Forms.Panel();
            PasswordEbene2TextBox = new System.Windows.Forms.TextBox();
            WeiterButton = new System.Windows.Forms.Button();
            offlinePictureBox = new System.Windows.Forms.PictureBox();
            OfflineRadioButton = new System.Windows.Forms.RadioButton();
            password2PictureBox = new System.Windows.Forms.PictureBox();
            password1PictureBox = new System.Windows.Forms.PictureBox();
            Ebene2RadioButton = new System.Windows.Forms.RadioButton();
            Ebene1RadioButton = new System.Windows.Forms.RadioButton();
            AbmeldenButton = new System.Windows.Forms.Button();
            AnmeldenButton = new System.Windows.Forms.Button();
            tabControl1 = new DoubleBufferedTabControl();
            statusStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            Debug_USB.SuspendLayout();
            AddressPanel.SuspendLayout();
            RequestPanel.SuspendLayout();
            SystemTestTab.SuspendLayout();
            ProtokollTab.SuspendLayout();
            SchutzfeldTab.SuspendLayout();
            FreigabePanel.SuspendLayout();
            FreigabeDistanzanzeigeWZweiGroupBox.SuspendLayout();
            FreigabeDistanzanzeigeWEinsGroupBox.SuspendLayout();
            MultisensorikTabPage.SuspendLayout();
            DiagnoseTabPage.SuspendLayout();
            DiagnoseWZweiGroupBox.SuspendLayout();
            DiagnoseDistanceWZweiGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chart2).BeginInit();
            DiagnoseWEinsWZweiGroupBox.SuspendLayout();
            frameWandlerTest.SuspendLayout();
            DiagnoseWEinsWZweiTempTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GarririxLogoDiagnosePictureBox).BeginInit();
            DiagnoseWEinsWZweiAuswahlOszi.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            TableLayoutEchoRequestRepetitions.SuspendLayout();
            DiagnoseWEinsGroupBox.SuspendLayout();
            DiagnoseDistanceWEinsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chart1).BeginInit();
            ExpertenModusTab.SuspendLayout();
            ExpertenmodusWEinsWZweiGroupBox.SuspendLayout();
            GEG_BenutzerWEinsWZweiStoerungFrame_Gegenseitig.SuspendLayout();
            BenutzerWEinsWZweiStoerungFrame.SuspendLayout();
            ExpertenWEinsWZweiTemKompensation.SuspendLayout();
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2.SuspendLayout();
            ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel1.SuspendLayout();
            ExpertenWEinsWZweiTempKompNTC_ErsatzPanel.SuspendLayout();
            ExpertenWEinsWZweiTempKompKonst18_ErsatzPanel.SuspendLayout();
            ExpertenTempKompPanel.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GarririxLogoExpertenPictureBox).BeginInit();
            ExpertenmodusWZweiGroupBox.SuspendLayout();
            ExpertenWZweiSendespGroupBox.SuspendLayout();
            ExpertenWZweiSendeintensitaetErsatzPanel.SuspendLayout();
            ExpertenWZweiSendeintensitaetPanel.SuspendLayout();
            ExpertenWZweiTVGgroupBox.SuspendLayout();
            ExpertenWZweiTVGErsatzPanel.SuspendLayout();
            ExpertenWZweiTVGPanel.SuspendLayout();
            ExpertenmodusWEinsGroupBox.SuspendLayout();
            ExpertenWEinsTVGgroupBox.SuspendLayout();
            ExpertenWEinsTVGErsatzPanel.SuspendLayout();
            ExpertenWEinsTVGPanel.SuspendLayout();
            ExpertenWEinsSendespGroupBox.SuspendLayout();
            ExpertenWEinsSendeintensitaetErsatzPanel.SuspendLayout();
            ExpertenWEinsSendeintensitaetPanel.SuspendLayout();
            StandardTab.SuspendLayout();
            StandardWZweiGroupBox.SuspendLayout();
            StandardWZweiBereichsaufteilung.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            StandardWZweiBetriebsartFrame.SuspendLayout();
            StandardBetriebsartWZweiErsatzPanel.SuspendLayout();
            StandardBetriebsartPanelWZwei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Wandler2BetriebsartPictureBox).BeginInit();
            StandardWEinsWZwei.SuspendLayout();
            StandardWEinsWZweiPowerOn.SuspendLayout();
            StandardPowerOnErsatzPanel.SuspendLayout();
            StandardPowerOnPanel.SuspendLayout();
            StandardWEinsWZweiAutomWiederanlaufGroupBox.SuspendLayout();
            StandardWEinsWZweiOSSDVerdrahtungGroupBox.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GarririxLogoStandardPictureBox).BeginInit();
            StandardWEinsWZweiMeldeausgaenge.SuspendLayout();
            StandardMeldeausgaengeErsatzPanel.SuspendLayout();
            StandardMeldeausgaengePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GrossesBild).BeginInit();
            StandardWEinsGroupBox.SuspendLayout();
            StandardWEinsBereichsaufteilung.SuspendLayout();
            StandardWEinsAreasTable.SuspendLayout();
            StandardWEinsBereichsaufteilungTable.SuspendLayout();
            StandardWEinsBetriebsartFrame.SuspendLayout();
            StandardBetriebsartWEinsErsatzPanel.SuspendLayout();
            StandardBetriebsartPanelWEins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Wandler1BetriebsartPictureBox).BeginInit();
            AnmeldenTabPage.SuspendLayout();
            Password1TextBoxPanel.SuspendLayout();
            Password2TextBoxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)offlinePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)password2PictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)password1PictureBox).BeginInit();
            tabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { firmwareVersionStatusLabel, SerialnumberStatusStrip, MusBusAddrStatusLabel, SeperatorStripStatusLabel, LevelStatusStrip });
            statusStrip1.Location = new System.Drawing.Point(0, 645);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.ShowItemToolTips = true;
            statusStrip1.Size = new System.Drawing.Size(1001, 50);
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // 
            // firmwareVersionStatusLabel
            // 
            firmwareVersionStatusLabel.AutoSize = false;
            firmwareVersionStatusLabel.AutoToolTip = true;
            firmwareVersionStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            firmwareVersionStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            firmwareVersionStatusLabel.Name = "firmwareVersionStatusLabel";
            firmwareVersionStatusLabel.Size = new System.Drawing.Size(200, 45);
            firmwareVersionStatusLabel.Text = "Firmware-Version";
            // 
            // SerialnumberStatusStrip
            // 
            SerialnumberStatusStrip.AutoSize = false;
            SerialnumberStatusStrip.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            SerialnumberStatusStrip.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            SerialnumberStatusStrip.Name = "SerialnumberStatusStrip";
            SerialnumberStatusStrip.Size = new System.Drawing.Size(200, 45);
            SerialnumberStatusStrip.Text = "Seriennummer";
            // 
            // MusBusAddrStatusLabel
            // 
            MusBusAddrStatusLabel.AutoSize = false;
            MusBusAddrStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            MusBusAddrStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            MusBusAddrStatusLabel.Name = "MusBusAddrStatusLabel";
            MusBusAddrStatusLabel.Size = new System.Drawing.Size(200, 45);
            MusBusAddrStatusLabel.Text = "Multisensorik-Adresse";
            // 
            // SeperatorStripStatusLabel
            // 
            SeperatorStripStatusLabel.Name = "SeperatorStripStatusLabel";
            SeperatorStripStatusLabel.Size = new System.Drawing.Size(0, 45);
            // 
            // LevelStatusStrip
            // 
            LevelStatusStrip.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            LevelStatusStrip.Name = "LevelStatusStrip";
            LevelStatusStrip.Size = new System.Drawing.Size(0, 45);
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { dateiToolStripMenuItem, extrasToolStripMenuItem, toolStripMenuItem1, toolStripMenuItem2, ResetToolStripMenuItem1, wRITEINTERNToolStripMenuItem, rEADPROTOCOLSToolStripMenuItem, rEADDEVICEHISTORYToolStripMenuItem, GET_SAMPLES_SAME_CYCLE_BUTTON, messagesToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1001, 24);
            menuStrip1.TabIndex = 2;
            menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { BenutzerdatenOeffnenToolStripMenuItem, benutzerdatenSpeichernUnterToolStripMenuItem, toolStripSeparator1, beendenToolStripMenuItem });
            dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            dateiToolStripMenuItem.Text = "Datei";
            // 
            // BenutzerdatenOeffnenToolStripMenuItem
            // 
            BenutzerdatenOeffnenToolStripMenuItem.Enabled = false;
            BenutzerdatenOeffnenToolStripMenuItem.Name = "BenutzerdatenOeffnenToolStripMenuItem";
            BenutzerdatenOeffnenToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            BenutzerdatenOeffnenToolStripMenuItem.Text = "Parameter öffnen...";
            BenutzerdatenOeffnenToolStripMenuItem.Click += new System.EventHandler(BenutzerdatenOeffnenToolStripMenuItem_Click);
            // 
            // benutzerdatenSpeichernUnterToolStripMenuItem
            // 
            benutzerdatenSpeichernUnterToolStripMenuItem.Enabled = false;
            benutzerdatenSpeichernUnterToolStripMenuItem.Name = "benutzerdatenSpeichernUnterToolStripMenuItem";
            benutzerdatenSpeichernUnterToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            benutzerdatenSpeichernUnterToolStripMenuItem.Text = "Parameter speichern unter...";
            benutzerdatenSpeichernUnterToolStripMenuItem.Click += new System.EventHandler(benutzerdatenSpeichernUnterToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // beendenToolStripMenuItem
            // 
            beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            beendenToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            beendenToolStripMenuItem.Text = "Beenden";
            beendenToolStripMenuItem.Click += new System.EventHandler(beendenToolStripMenuItem_Click_1);
            // 
            // extrasToolStripMenuItem
            // 
            extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { expertenmodusAktivierenToolStripMenuItem, toolStripSeparator2, wandler2AbmeldenToolStripMenuItem, toolStripSeparator9, grenzenSichtbarToolStripMenuItem, toolStripSeparator7, spracheAendernToolStripMenuItem, DisplayInchAndFahrenheitToolStripMenuItem, toolStripSeparator8, infoAnGarririxToolStripMenuItem, toolStripSeparator6, toolStripSeparator3, passwort1AendernToolStripMenuItem, passwort2AendernToolStripMenuItem, passwortAendernToolStripMenuItem, toolStripSeparator10, StdParameterMenueItem, toolStripSeparator12, statusLesenToolStripMenuItem, toolStripSeparator11, USBVerhaltenToolStripMenuItem, USBVerhaltenToolStripMenuItemSeparator, ResetToolStripMenuItem });
            extrasToolStripMenuItem.Enabled = false;
            extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            extrasToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            extrasToolStripMenuItem.Text = "Extras";
            // 
            // expertenmodusAktivierenToolStripMenuItem
            // 
            expertenmodusAktivierenToolStripMenuItem.Name = "expertenmodusAktivierenToolStripMenuItem";
            expertenmodusAktivierenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            expertenmodusAktivierenToolStripMenuItem.Text = "Expertenmodus aktivieren";
            expertenmodusAktivierenToolStripMenuItem.Click += new System.EventHandler(expertenmodusAktivierenToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(266, 6);
            // 
            // wandler2AbmeldenToolStripMenuItem
            // 
            wandler2AbmeldenToolStripMenuItem.Name = "wandler2AbmeldenToolStripMenuItem";
            wandler2AbmeldenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            wandler2AbmeldenToolStripMenuItem.Text = "Wandler 2 abmelden";
            wandler2AbmeldenToolStripMenuItem.Click += new System.EventHandler(wandler2AbmeldenToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(266, 6);
            toolStripSeparator9.Visible = false;
            // 
            // grenzenSichtbarToolStripMenuItem
            // 
            grenzenSichtbarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { GrenzenWEinsSichtbarMenue, GrenzenWZweiSichtbarMenue });
            grenzenSichtbarToolStripMenuItem.Name = "grenzenSichtbarToolStripMenuItem";
            grenzenSichtbarToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            grenzenSichtbarToolStripMenuItem.Text = "Detektionsbereich in Diagramm";
            grenzenSichtbarToolStripMenuItem.Visible = false;
            // 
            // GrenzenWEinsSichtbarMenue
            // 
            GrenzenWEinsSichtbarMenue.Name = "GrenzenWEinsSichtbarMenue";
            GrenzenWEinsSichtbarMenue.Size = new System.Drawing.Size(127, 22);
            GrenzenWEinsSichtbarMenue.Text = "Wandler 1";
            // 
            // GrenzenWZweiSichtbarMenue
            // 
            GrenzenWZweiSichtbarMenue.Name = "GrenzenWZweiSichtbarMenue";
            GrenzenWZweiSichtbarMenue.Size = new System.Drawing.Size(127, 22);
            GrenzenWZweiSichtbarMenue.Text = "Wandler 2";
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(266, 6);
            // 
            // spracheAendernToolStripMenuItem
            // 
            spracheAendernToolStripMenuItem.Name = "spracheAendernToolStripMenuItem";
            spracheAendernToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            spracheAendernToolStripMenuItem.Text = "Sprache / language ...";
            spracheAendernToolStripMenuItem.Click += new System.EventHandler(spracheAendernToolStripMenuItem_Click);
            // 
            // DisplayInchAndFahrenheitToolStripMenuItem
            // 
            DisplayInchAndFahrenheitToolStripMenuItem.Name = "DisplayInchAndFahrenheitToolStripMenuItem";
            DisplayInchAndFahrenheitToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            DisplayInchAndFahrenheitToolStripMenuItem.Text = "Zoll und Fahrenheit anzeigen";
            DisplayInchAndFahrenheitToolStripMenuItem.Visible = false;
            DisplayInchAndFahrenheitToolStripMenuItem.Click += new System.EventHandler(DisplayInchAndFahrenheitToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(266, 6);
            // 
            // infoAnGarririxToolStripMenuItem
            // 
            infoAnGarririxToolStripMenuItem.Name = "infoAnGarririxToolStripMenuItem";
            infoAnGarririxToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            infoAnGarririxToolStripMenuItem.Text = "Info an Dordevel+Fuchs...";
            infoAnGarririxToolStripMenuItem.Click += new System.EventHandler(infoAnGarririxToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(266, 6);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(266, 6);
            toolStripSeparator3.Visible = false;
            // 
            // passwort1AendernToolStripMenuItem
            // 
            passwort1AendernToolStripMenuItem.Name = "passwort1AendernToolStripMenuItem";
            passwort1AendernToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            passwort1AendernToolStripMenuItem.Text = "Passwort 1 ändern...";
            passwort1AendernToolStripMenuItem.Visible = false;
            passwort1AendernToolStripMenuItem.Click += new System.EventHandler(passwort1AendernToolStripMenuItem_Click);
            // 
            // passwort2AendernToolStripMenuItem
            // 
            passwort2AendernToolStripMenuItem.Name = "passwort2AendernToolStripMenuItem";
            passwort2AendernToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            passwort2AendernToolStripMenuItem.Text = "Passwort 2 ändern...";
            passwort2AendernToolStripMenuItem.Visible = false;
            passwort2AendernToolStripMenuItem.Click += new System.EventHandler(passwort2AendernToolStripMenuItem_Click);
            // 
            // passwortAendernToolStripMenuItem
            // 
            passwortAendernToolStripMenuItem.Name = "passwortAendernToolStripMenuItem";
            passwortAendernToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            passwortAendernToolStripMenuItem.Text = "Passwort ändern...";
            passwortAendernToolStripMenuItem.Click += new System.EventHandler(passwortAendernToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(266, 6);
            // 
            // StdParameterMenueItem
            // 
            StdParameterMenueItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { angeschlossenesGerätToolStripMenuItem1, einzelnerTeilnehmerToolStripMenuItem, gesamterBusToolStripMenuItem1 });
            StdParameterMenueItem.Name = "StdParameterMenueItem";
            StdParameterMenueItem.Size = new System.Drawing.Size(269, 22);
            StdParameterMenueItem.Text = "Parameter auf Standard zurücksetzen";
            // 
            // angeschlossenesGerätToolStripMenuItem1
            // 
            angeschlossenesGerätToolStripMenuItem1.Name = "angeschlossenesGerätToolStripMenuItem1";
            angeschlossenesGerätToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            angeschlossenesGerätToolStripMenuItem1.Text = "angeschlossenes Gerät";
            angeschlossenesGerätToolStripMenuItem1.Click += new System.EventHandler(angeschlossenesGeraetToolStripMenuItem1_Click);
            // 
            // einzelnerTeilnehmerToolStripMenuItem
            // 
            einzelnerTeilnehmerToolStripMenuItem.Enabled = false;
            einzelnerTeilnehmerToolStripMenuItem.Name = "einzelnerTeilnehmerToolStripMenuItem";
            einzelnerTeilnehmerToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            einzelnerTeilnehmerToolStripMenuItem.Text = "einzelner Teilnehmer...";
            einzelnerTeilnehmerToolStripMenuItem.Click += new System.EventHandler(einzelnerTeilnehmerToolStripMenuItem_Click);
            // 
            // gesamterBusToolStripMenuItem1
            // 
            gesamterBusToolStripMenuItem1.Enabled = false;
            gesamterBusToolStripMenuItem1.Name = "gesamterBusToolStripMenuItem1";
            gesamterBusToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            gesamterBusToolStripMenuItem1.Text = "gesamter Bus...";
            gesamterBusToolStripMenuItem1.Click += new System.EventHandler(gesamterBusToolStripMenuItem1_Click);
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(266, 6);
            // 
            // statusLesenToolStripMenuItem
            // 
            statusLesenToolStripMenuItem.Name = "statusLesenToolStripMenuItem";
            statusLesenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            statusLesenToolStripMenuItem.Text = "Fehlerstatus lesen...";
            statusLesenToolStripMenuItem.Click += new System.EventHandler(statusLesenToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(266, 6);
            // 
            // USBVerhaltenToolStripMenuItem
            // 
            USBVerhaltenToolStripMenuItem.Name = "USBVerhaltenToolStripMenuItem";
            USBVerhaltenToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            USBVerhaltenToolStripMenuItem.Text = "USB-Verhalten...";
            USBVerhaltenToolStripMenuItem.Visible = false;
            USBVerhaltenToolStripMenuItem.Click += new System.EventHandler(USBVerhaltenToolStripMenuItem_Click);
            // 
            // USBVerhaltenToolStripMenuItemSeparator
            // 
            USBVerhaltenToolStripMenuItemSeparator.Name = "USBVerhaltenToolStripMenuItemSeparator";
            USBVerhaltenToolStripMenuItemSeparator.Size = new System.Drawing.Size(266, 6);
            USBVerhaltenToolStripMenuItemSeparator.Visible = false;
            // 
            // ResetToolStripMenuItem
            // 
            ResetToolStripMenuItem.Name = "ResetToolStripMenuItem";
            ResetToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            ResetToolStripMenuItem.Text = "RESET";
            ResetToolStripMenuItem.Click += new System.EventHandler(ResetToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.BackColor = System.Drawing.SystemColors.Control;
            toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem, toolStripSeparator4, infoToolStripMenuItem, toolStripSeparator5, wwwmayserToolStripMenuItem });
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            toolStripMenuItem1.Text = "?";
            // 
            // hilfeToolStripMenuItem
            // 
            hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            hilfeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            hilfeToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            hilfeToolStripMenuItem.Text = "Hilfe...";
            hilfeToolStripMenuItem.Visible = false;
            hilfeToolStripMenuItem.Click += new System.EventHandler(hilfeToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(249, 6);
            toolStripSeparator4.Visible = false;
            // 
            // infoToolStripMenuItem
            // 
            infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            infoToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control;
            infoToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            infoToolStripMenuItem.Text = "Info...";
            infoToolStripMenuItem.Click += new System.EventHandler(infoToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(249, 6);
            // 
            // wwwmayserToolStripMenuItem
            // 
            wwwmayserToolStripMenuItem.Name = "wwwmayserToolStripMenuItem";
            wwwmayserToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control;
            wwwmayserToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            wwwmayserToolStripMenuItem.Text = "www.dordevel-fuchs.com";
            wwwmayserToolStripMenuItem.Click += new System.EventHandler(wwwmayserToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(82, 20);
            toolStripMenuItem2.Text = "                     ";
            toolStripMenuItem2.Visible = false;
            // 
            // ResetToolStripMenuItem1
            // 
            ResetToolStripMenuItem1.Name = "ResetToolStripMenuItem1";
            ResetToolStripMenuItem1.Size = new System.Drawing.Size(50, 20);
            ResetToolStripMenuItem1.Text = "RESET";
            ResetToolStripMenuItem1.Visible = false;
            ResetToolStripMenuItem1.Click += new System.EventHandler(ResetToolStripMenuItem1_Click);
            // 
            // wRITEINTERNToolStripMenuItem
            // 
            wRITEINTERNToolStripMenuItem.Name = "wRITEINTERNToolStripMenuItem";
            wRITEINTERNToolStripMenuItem.Size = new System.Drawing.Size(97, 20);
            wRITEINTERNToolStripMenuItem.Text = "WRITE_INTERN";
            wRITEINTERNToolStripMenuItem.Visible = false;
            wRITEINTERNToolStripMenuItem.Click += new System.EventHandler(wRITEINTERNToolStripMenuItem_Click);
            // 
            // rEADPROTOCOLSToolStripMenuItem
            // 
            rEADPROTOCOLSToolStripMenuItem.Name = "rEADPROTOCOLSToolStripMenuItem";
            rEADPROTOCOLSToolStripMenuItem.Size = new System.Drawing.Size(118, 20);
            rEADPROTOCOLSToolStripMenuItem.Text = "READ_PROTOCOLS";
            rEADPROTOCOLSToolStripMenuItem.Visible = false;
            rEADPROTOCOLSToolStripMenuItem.Click += new System.EventHandler(rEADPROTOCOLSToolStripMenuItem_Click);
            // 
            // rEADDEVICEHISTORYToolStripMenuItem
            // 
            rEADDEVICEHISTORYToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem4, toolStripMenuItem5, toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem14, toolStripMenuItem15, toolStripMenuItem16, toolStripMenuItem17, toolStripMenuItem18, toolStripMenuItem19, toolStripMenuItem20 });
            rEADDEVICEHISTORYToolStripMenuItem.Name = "rEADDEVICEHISTORYToolStripMenuItem";
            rEADDEVICEHISTORYToolStripMenuItem.Size = new System.Drawing.Size(142, 20);
            rEADDEVICEHISTORYToolStripMenuItem.Text = "READ_DEVICE_HISTORY";
            rEADDEVICEHISTORYToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(86, 22);
            toolStripMenuItem4.Text = "0";
            toolStripMenuItem4.Click += new System.EventHandler(toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(86, 22);
            toolStripMenuItem5.Text = "1";
            toolStripMenuItem5.Click += new System.EventHandler(toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(86, 22);
            toolStripMenuItem6.Text = "2";
            toolStripMenuItem6.Click += new System.EventHandler(toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(86, 22);
            toolStripMenuItem7.Text = "3";
            toolStripMenuItem7.Click += new System.EventHandler(toolStripMenuItem7_Click);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}

#pragma warning restore 1734
#pragma warning restore 1573
#pragma warning restore 1572
#pragma warning restore 1570
#pragma warning restore 1101
#pragma warning restore 1591
#pragma warning restore CS1571

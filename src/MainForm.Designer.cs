// Layout of MainForm: creates, places and wires every control (no resources, no images).
namespace Demo.WindowsForms
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.panelGCSMenu = new BSE.Windows.Forms.Panel();
            this.MainMap = new Demo.WindowsForms.Map();
            this.splitter1 = new BSE.Windows.Forms.Splitter();
            this.panelMapMenu = new BSE.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xPanderPanelList2 = new BSE.Windows.Forms.XPanderPanelList();
            this.xPanderPanelComPort = new BSE.Windows.Forms.XPanderPanel();
            this.xPanderPanelPIDGainSetup = new BSE.Windows.Forms.XPanderPanel();
            this.xPanderPanelFCSensorGraph = new BSE.Windows.Forms.XPanderPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxComPort = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.buttonOpenPort = new System.Windows.Forms.Button();
            this.buttonRescan = new System.Windows.Forms.Button();
            this.buttonDeviceMgr = new System.Windows.Forms.Button();
            this.buttonLicense = new System.Windows.Forms.Button();
            this.buttonLangSel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.linkLabelInflearnURL = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabelMHIVEURL = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.checkBoxEnableTerminal = new System.Windows.Forms.CheckBox();
            this.groupBoxRxFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonRxASCII = new System.Windows.Forms.RadioButton();
            this.radioButtonRxHEX = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.buttonClearTextBox = new System.Windows.Forms.Button();
            this.textBoxSerialReceive = new System.Windows.Forms.TextBox();
            this.groupBoxTxFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonTxASCII = new System.Windows.Forms.RadioButton();
            this.radioButtonTxHEX = new System.Windows.Forms.RadioButton();
            this.checkBoxAddNL = new System.Windows.Forms.CheckBox();
            this.btnSendData = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxSerialAsciiSend = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxSerialHexSend = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxGainRollInnerP = new System.Windows.Forms.TextBox();
            this.textBoxGainRollInnerI = new System.Windows.Forms.TextBox();
            this.textBoxGainRollInnerD = new System.Windows.Forms.TextBox();
            this.btnSendGainRollInner = new System.Windows.Forms.Button();
            this.btnRequestGainRollInner = new System.Windows.Forms.Button();
            this.textBoxReceivedGainRollInnerP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainRollInnerI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainRollInnerD = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxGainRollOuterP = new System.Windows.Forms.TextBox();
            this.textBoxGainRollOuterI = new System.Windows.Forms.TextBox();
            this.textBoxGainRollOuterD = new System.Windows.Forms.TextBox();
            this.btnSendGainRollOuter = new System.Windows.Forms.Button();
            this.btnRequestGainRollOuter = new System.Windows.Forms.Button();
            this.textBoxReceivedGainRollOuterP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainRollOuterI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainRollOuterD = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxGainPitchInnerP = new System.Windows.Forms.TextBox();
            this.textBoxGainPitchInnerI = new System.Windows.Forms.TextBox();
            this.textBoxGainPitchInnerD = new System.Windows.Forms.TextBox();
            this.btnSendGainPitchInner = new System.Windows.Forms.Button();
            this.btnRequestGainPitchInner = new System.Windows.Forms.Button();
            this.textBoxReceivedGainPitchInnerP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainPitchInnerI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainPitchInnerD = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxGainPitchOuterP = new System.Windows.Forms.TextBox();
            this.textBoxGainPitchOuterI = new System.Windows.Forms.TextBox();
            this.textBoxGainPitchOuterD = new System.Windows.Forms.TextBox();
            this.btnSendGainPitchOuter = new System.Windows.Forms.Button();
            this.btnRequestGainPitchOuter = new System.Windows.Forms.Button();
            this.textBoxReceivedGainPitchOuterP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainPitchOuterI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainPitchOuterD = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxGainYawAngleP = new System.Windows.Forms.TextBox();
            this.textBoxGainYawAngleI = new System.Windows.Forms.TextBox();
            this.textBoxGainYawAngleD = new System.Windows.Forms.TextBox();
            this.btnSendGainYawAngle = new System.Windows.Forms.Button();
            this.btnRequestGainYawAngle = new System.Windows.Forms.Button();
            this.textBoxReceivedGainYawAngleP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainYawAngleI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainYawAngleD = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxGainYawRateP = new System.Windows.Forms.TextBox();
            this.textBoxGainYawRateI = new System.Windows.Forms.TextBox();
            this.textBoxGainYawRateD = new System.Windows.Forms.TextBox();
            this.btnSendGainYawRate = new System.Windows.Forms.Button();
            this.btnRequestGainYawRate = new System.Windows.Forms.Button();
            this.textBoxReceivedGainYawRateP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainYawRateI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainYawRateD = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxGainAltInnerP = new System.Windows.Forms.TextBox();
            this.textBoxGainAltInnerI = new System.Windows.Forms.TextBox();
            this.textBoxGainAltInnerD = new System.Windows.Forms.TextBox();
            this.btnSendGainAltInner = new System.Windows.Forms.Button();
            this.btnRequestGainAltInner = new System.Windows.Forms.Button();
            this.textBoxReceivedGainAltInnerP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainAltInnerI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainAltInnerD = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxGainAltOuterP = new System.Windows.Forms.TextBox();
            this.textBoxGainAltOuterI = new System.Windows.Forms.TextBox();
            this.textBoxGainAltOuterD = new System.Windows.Forms.TextBox();
            this.btnSendGainAltOuter = new System.Windows.Forms.Button();
            this.btnRequestGainAltOuter = new System.Windows.Forms.Button();
            this.textBoxReceivedGainAltOuterP = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainAltOuterI = new System.Windows.Forms.TextBox();
            this.textBoxReceivedGainAltOuterD = new System.Windows.Forms.TextBox();
            this.checkBoxRPCoupling = new System.Windows.Forms.CheckBox();
            this.buttonCopyGain = new System.Windows.Forms.Button();
            this.buttonRequestAllGain = new System.Windows.Forms.Button();
            this.buttonOpenGainLogFolder = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.GraphSensors = new ZedGraph.ZedGraphControl();
            this.label41 = new System.Windows.Forms.Label();
            this.radioButtonGraphOff = new System.Windows.Forms.RadioButton();
            this.radioButtonRoll = new System.Windows.Forms.RadioButton();
            this.radioButtonPitch = new System.Windows.Forms.RadioButton();
            this.radioButtonYaw = new System.Windows.Forms.RadioButton();
            this.radioButtonRollPitch = new System.Windows.Forms.RadioButton();
            this.radioButtonAlt = new System.Windows.Forms.RadioButton();
            this.radioButtonRollAndRef = new System.Windows.Forms.RadioButton();
            this.radioButtonPitchAndRef = new System.Windows.Forms.RadioButton();
            this.radioButtonYawAndRef = new System.Windows.Forms.RadioButton();
            this.radioButtonAltAndRef = new System.Windows.Forms.RadioButton();
            this.checkBoxAutoScale = new System.Windows.Forms.CheckBox();
            this.btnGraphExpand = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.buttonFileSave = new System.Windows.Forms.Button();
            this.buttonOpenSensorLogFolder = new System.Windows.Forms.Button();
            this.xPanderPanelList1 = new BSE.Windows.Forms.XPanderPanelList();
            this.xPanderPanelMain = new BSE.Windows.Forms.XPanderPanel();
            this.xPanderPanelCache = new BSE.Windows.Forms.XPanderPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonZoomUp = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.buttonZoomDown = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxGeo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLng = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxMapType = new System.Windows.Forms.ComboBox();
            this.checkBoxCurrentMarker = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.checkBoxPlacemarkInfo = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.checkBoxUseRouteCache = new System.Windows.Forms.CheckBox();
            this.checkBoxTileHost = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxCacheStatus = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxCacheSize = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxMemory = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.labelPacketID = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelBattery = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelAltitude = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.labelDistToHome = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.labelSWA = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.labelSWC = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelFailSafe = new System.Windows.Forms.Label();
            this.checkBoxDroneCenterFix = new System.Windows.Forms.CheckBox();
            this.checkBoxCommFailAlertOff = new System.Windows.Forms.CheckBox();
            this.checkBoxLowBattAlertOff = new System.Windows.Forms.CheckBox();
            this.checkBoxFailSafeAlertOff = new System.Windows.Forms.CheckBox();
            this.panelGCSMenu.SuspendLayout();
            this.panelMapMenu.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanderPanelList2.SuspendLayout();
            this.xPanderPanelComPort.SuspendLayout();
            this.xPanderPanelPIDGainSetup.SuspendLayout();
            this.xPanderPanelFCSensorGraph.SuspendLayout();
            this.groupBoxRxFormat.SuspendLayout();
            this.groupBoxTxFormat.SuspendLayout();
            this.xPanderPanelList1.SuspendLayout();
            this.xPanderPanelMain.SuspendLayout();
            this.xPanderPanelCache.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // panelGCSMenu
            this.panelGCSMenu.Controls.Add(this.xPanderPanelList2);
            this.panelGCSMenu.Location = new System.Drawing.Point(0, 0);
            this.panelGCSMenu.Size = new System.Drawing.Size(779, 400);
            this.panelGCSMenu.Text = "GCS Menu (Click to hide)";
            this.panelGCSMenu.Click += this.panelGCSMenu_Click;
            // MainMap
            this.MainMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainMap.KeyUp += this.MainMap_KeyUp;
            this.MainMap.MouseUp += this.MainMap_MouseUp;
            this.MainMap.MouseMove += this.MainMap_MouseMove;
            this.MainMap.OnPositionChanged += this.MainMap_OnPositionChanged;
            // splitter1
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            // panelMapMenu
            this.panelMapMenu.Controls.Add(this.xPanderPanelList1);
            this.panelMapMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMapMenu.Size = new System.Drawing.Size(270, 700);
            this.panelMapMenu.Text = "Menu";
            this.panelMapMenu.Click += this.panelMapMenu_Click;
            // panel4
            this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.checkBoxDroneCenterFix, this.checkBoxCommFailAlertOff, this.checkBoxLowBattAlertOff,
                this.checkBoxFailSafeAlertOff });
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Size = new System.Drawing.Size(1280, 28);
            // panel2
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label21, this.label5, this.label22, this.label8, this.label23, this.label51,
                this.labelPacketID, this.pictureBox1, this.label9, this.labelBattery, this.label11, this.label34,
                this.labelAltitude, this.label33, this.label52, this.labelDistToHome, this.label58, this.label48,
                this.labelSWA, this.label50, this.labelSWC, this.label43, this.labelFailSafe });
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Size = new System.Drawing.Size(1280, 48);
            // xPanderPanelList2
            this.xPanderPanelList2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.xPanderPanelComPort, this.xPanderPanelPIDGainSetup, this.xPanderPanelFCSensorGraph });
            this.xPanderPanelList2.Dock = System.Windows.Forms.DockStyle.Fill;
            // xPanderPanelComPort
            this.xPanderPanelComPort.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label15, this.comboBoxComPort, this.label16, this.comboBoxBaudRate, this.buttonOpenPort,
                this.buttonRescan, this.buttonDeviceMgr, this.buttonLicense, this.buttonLangSel, this.label3,
                this.linkLabelInflearnURL, this.linkLabel1, this.label4, this.linkLabelMHIVEURL, this.linkLabel2,
                this.checkBoxEnableTerminal, this.groupBoxRxFormat, this.label17, this.buttonClearTextBox,
                this.textBoxSerialReceive, this.groupBoxTxFormat, this.checkBoxAddNL, this.btnSendData,
                this.label18, this.textBoxSerialAsciiSend, this.label19, this.textBoxSerialHexSend, this.label47,
                this.label49 });
            this.xPanderPanelComPort.Text = "Serial Port / Terminal";
            this.xPanderPanelComPort.Click += this.xPanderPanelComPort_Click;
            // xPanderPanelPIDGainSetup
            this.xPanderPanelPIDGainSetup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label42, this.label44, this.label29, this.label30, this.label31, this.label45, this.label46,
                this.label26, this.label27, this.label28, this.label12, this.textBoxGainRollInnerP,
                this.textBoxGainRollInnerI, this.textBoxGainRollInnerD, this.btnSendGainRollInner,
                this.btnRequestGainRollInner, this.textBoxReceivedGainRollInnerP,
                this.textBoxReceivedGainRollInnerI, this.textBoxReceivedGainRollInnerD, this.label24,
                this.textBoxGainRollOuterP, this.textBoxGainRollOuterI, this.textBoxGainRollOuterD,
                this.btnSendGainRollOuter, this.btnRequestGainRollOuter, this.textBoxReceivedGainRollOuterP,
                this.textBoxReceivedGainRollOuterI, this.textBoxReceivedGainRollOuterD, this.label25,
                this.textBoxGainPitchInnerP, this.textBoxGainPitchInnerI, this.textBoxGainPitchInnerD,
                this.btnSendGainPitchInner, this.btnRequestGainPitchInner, this.textBoxReceivedGainPitchInnerP,
                this.textBoxReceivedGainPitchInnerI, this.textBoxReceivedGainPitchInnerD, this.label32,
                this.textBoxGainPitchOuterP, this.textBoxGainPitchOuterI, this.textBoxGainPitchOuterD,
                this.btnSendGainPitchOuter, this.btnRequestGainPitchOuter, this.textBoxReceivedGainPitchOuterP,
                this.textBoxReceivedGainPitchOuterI, this.textBoxReceivedGainPitchOuterD, this.label35,
                this.textBoxGainYawAngleP, this.textBoxGainYawAngleI, this.textBoxGainYawAngleD,
                this.btnSendGainYawAngle, this.btnRequestGainYawAngle, this.textBoxReceivedGainYawAngleP,
                this.textBoxReceivedGainYawAngleI, this.textBoxReceivedGainYawAngleD, this.label36,
                this.textBoxGainYawRateP, this.textBoxGainYawRateI, this.textBoxGainYawRateD,
                this.btnSendGainYawRate, this.btnRequestGainYawRate, this.textBoxReceivedGainYawRateP,
                this.textBoxReceivedGainYawRateI, this.textBoxReceivedGainYawRateD, this.label37,
                this.textBoxGainAltInnerP, this.textBoxGainAltInnerI, this.textBoxGainAltInnerD,
                this.btnSendGainAltInner, this.btnRequestGainAltInner, this.textBoxReceivedGainAltInnerP,
                this.textBoxReceivedGainAltInnerI, this.textBoxReceivedGainAltInnerD, this.label40,
                this.textBoxGainAltOuterP, this.textBoxGainAltOuterI, this.textBoxGainAltOuterD,
                this.btnSendGainAltOuter, this.btnRequestGainAltOuter, this.textBoxReceivedGainAltOuterP,
                this.textBoxReceivedGainAltOuterI, this.textBoxReceivedGainAltOuterD, this.checkBoxRPCoupling,
                this.buttonCopyGain, this.buttonRequestAllGain, this.buttonOpenGainLogFolder, this.label39,
                this.label38 });
            this.xPanderPanelPIDGainSetup.Text = "PID Gain Setup";
            this.xPanderPanelPIDGainSetup.Click += this.xPanderPanelPIDGainSetup_Click;
            // xPanderPanelFCSensorGraph
            this.xPanderPanelFCSensorGraph.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.GraphSensors, this.label41, this.radioButtonGraphOff, this.radioButtonRoll,
                this.radioButtonPitch, this.radioButtonYaw, this.radioButtonRollPitch, this.radioButtonAlt,
                this.radioButtonRollAndRef, this.radioButtonPitchAndRef, this.radioButtonYawAndRef,
                this.radioButtonAltAndRef, this.checkBoxAutoScale, this.btnGraphExpand, this.label20,
                this.buttonFileSave, this.buttonOpenSensorLogFolder });
            this.xPanderPanelFCSensorGraph.Size = new System.Drawing.Size(779, 304);
            this.xPanderPanelFCSensorGraph.Text = "FC Sensor Graph";
            this.xPanderPanelFCSensorGraph.Click += this.xPanderPanelFCSensorGraph_Click;
            // label15
            this.label15.Location = new System.Drawing.Point(6, 35);
            this.label15.Size = new System.Drawing.Size(60, 16);
            this.label15.Text = "Port";
            // comboBoxComPort
            this.comboBoxComPort.Location = new System.Drawing.Point(68, 32);
            this.comboBoxComPort.Size = new System.Drawing.Size(156, 21);
            // label16
            this.label16.Location = new System.Drawing.Point(6, 63);
            this.label16.Size = new System.Drawing.Size(60, 16);
            this.label16.Text = "Baud rate";
            // comboBoxBaudRate
            this.comboBoxBaudRate.Location = new System.Drawing.Point(68, 60);
            this.comboBoxBaudRate.Size = new System.Drawing.Size(156, 21);
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" });
            // buttonOpenPort
            this.buttonOpenPort.Location = new System.Drawing.Point(6, 88);
            this.buttonOpenPort.Size = new System.Drawing.Size(90, 24);
            this.buttonOpenPort.Text = "Connect";
            this.buttonOpenPort.Click += this.buttonOpenPort_Click;
            // buttonRescan
            this.buttonRescan.Location = new System.Drawing.Point(100, 88);
            this.buttonRescan.Size = new System.Drawing.Size(124, 24);
            this.buttonRescan.Text = "Rescan";
            this.buttonRescan.Click += this.buttonRefresh_Click;
            // buttonDeviceMgr
            this.buttonDeviceMgr.Location = new System.Drawing.Point(6, 116);
            this.buttonDeviceMgr.Size = new System.Drawing.Size(90, 24);
            this.buttonDeviceMgr.Text = "장치관리자";
            this.buttonDeviceMgr.Click += this.buttonDeviceMgr_Click;
            // buttonLicense
            this.buttonLicense.Location = new System.Drawing.Point(100, 116);
            this.buttonLicense.Size = new System.Drawing.Size(124, 24);
            this.buttonLicense.Text = "License";
            this.buttonLicense.Click += this.buttonLicense_Click;
            // buttonLangSel
            this.buttonLangSel.Location = new System.Drawing.Point(6, 144);
            this.buttonLangSel.Size = new System.Drawing.Size(218, 24);
            this.buttonLangSel.Text = "Change to English";
            this.buttonLangSel.Click += this.buttonLangSel_Click;
            // label3
            this.label3.Location = new System.Drawing.Point(6, 176);
            this.label3.Size = new System.Drawing.Size(218, 16);
            this.label3.Text = "Courses";
            // linkLabelInflearnURL
            this.linkLabelInflearnURL.Location = new System.Drawing.Point(6, 194);
            this.linkLabelInflearnURL.Size = new System.Drawing.Size(218, 16);
            this.linkLabelInflearnURL.Text = "자작드론 개발하기 강좌보기";
            this.linkLabelInflearnURL.LinkClicked += this.linkLabelInflearnURL_LinkClicked;
            // linkLabel1
            this.linkLabel1.Location = new System.Drawing.Point(6, 212);
            this.linkLabel1.Size = new System.Drawing.Size(218, 16);
            this.linkLabel1.Text = "STM32F4 따라하기 강좌보기";
            this.linkLabel1.LinkClicked += this.linkLabel1_LinkClicked;
            // label4
            this.label4.Location = new System.Drawing.Point(6, 236);
            this.label4.Size = new System.Drawing.Size(218, 16);
            this.label4.Text = "Shop";
            // linkLabelMHIVEURL
            this.linkLabelMHIVEURL.Location = new System.Drawing.Point(6, 254);
            this.linkLabelMHIVEURL.Size = new System.Drawing.Size(218, 16);
            this.linkLabelMHIVEURL.Text = "MH-FC V2.2 구매하기";
            this.linkLabelMHIVEURL.LinkClicked += this.linkLabelMHIVEURL_LinkClicked;
            // linkLabel2
            this.linkLabel2.Location = new System.Drawing.Point(6, 272);
            this.linkLabel2.Size = new System.Drawing.Size(218, 16);
            this.linkLabel2.Text = "STM32F4 실습보드셋트 구매하기";
            this.linkLabel2.LinkClicked += this.linkLabel2_LinkClicked;
            // checkBoxEnableTerminal
            this.checkBoxEnableTerminal.Location = new System.Drawing.Point(240, 28);
            this.checkBoxEnableTerminal.Size = new System.Drawing.Size(533, 22);
            this.checkBoxEnableTerminal.Text = "Enable Terminal (켜면 프로그램 느려짐)";
            // groupBoxRxFormat
            this.groupBoxRxFormat.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.radioButtonRxASCII, this.radioButtonRxHEX });
            this.groupBoxRxFormat.Location = new System.Drawing.Point(240, 50);
            this.groupBoxRxFormat.Size = new System.Drawing.Size(130, 40);
            this.groupBoxRxFormat.Text = "RX";
            // radioButtonRxASCII
            this.radioButtonRxASCII.Location = new System.Drawing.Point(6, 15);
            this.radioButtonRxASCII.Size = new System.Drawing.Size(60, 20);
            this.radioButtonRxASCII.Text = "ASCII";
            this.radioButtonRxASCII.Checked = true;
            // radioButtonRxHEX
            this.radioButtonRxHEX.Location = new System.Drawing.Point(68, 15);
            this.radioButtonRxHEX.Size = new System.Drawing.Size(56, 20);
            this.radioButtonRxHEX.Text = "HEX";
            // label17
            this.label17.Location = new System.Drawing.Point(378, 70);
            this.label17.Size = new System.Drawing.Size(100, 16);
            this.label17.Text = "Received";
            // buttonClearTextBox
            this.buttonClearTextBox.Location = new System.Drawing.Point(693, 64);
            this.buttonClearTextBox.Size = new System.Drawing.Size(80, 24);
            this.buttonClearTextBox.Text = "Clear";
            this.buttonClearTextBox.Click += this.buttonClearTextBox_Click;
            // textBoxSerialReceive
            this.textBoxSerialReceive.Location = new System.Drawing.Point(240, 92);
            this.textBoxSerialReceive.Size = new System.Drawing.Size(533, 96);
            this.textBoxSerialReceive.Multiline = true;
            this.textBoxSerialReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // groupBoxTxFormat
            this.groupBoxTxFormat.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.radioButtonTxASCII, this.radioButtonTxHEX });
            this.groupBoxTxFormat.Location = new System.Drawing.Point(240, 190);
            this.groupBoxTxFormat.Size = new System.Drawing.Size(130, 40);
            this.groupBoxTxFormat.Text = "TX";
            // radioButtonTxASCII
            this.radioButtonTxASCII.Location = new System.Drawing.Point(6, 15);
            this.radioButtonTxASCII.Size = new System.Drawing.Size(60, 20);
            this.radioButtonTxASCII.Text = "ASCII";
            this.radioButtonTxASCII.Checked = true;
            this.radioButtonTxASCII.CheckedChanged += this.radioButtonTxFormat_CheckedChanged;
            // radioButtonTxHEX
            this.radioButtonTxHEX.Location = new System.Drawing.Point(68, 15);
            this.radioButtonTxHEX.Size = new System.Drawing.Size(56, 20);
            this.radioButtonTxHEX.Text = "HEX";
            this.radioButtonTxHEX.CheckedChanged += this.radioButtonTxFormat_CheckedChanged;
            // checkBoxAddNL
            this.checkBoxAddNL.Location = new System.Drawing.Point(378, 206);
            this.checkBoxAddNL.Size = new System.Drawing.Size(200, 22);
            this.checkBoxAddNL.Text = "Add newline";
            // btnSendData
            this.btnSendData.Location = new System.Drawing.Point(693, 204);
            this.btnSendData.Size = new System.Drawing.Size(80, 24);
            this.btnSendData.Text = "Send";
            this.btnSendData.Click += this.btnSendData_Click;
            // label18
            this.label18.Location = new System.Drawing.Point(240, 239);
            this.label18.Size = new System.Drawing.Size(46, 16);
            this.label18.Text = "ASCII";
            // textBoxSerialAsciiSend
            this.textBoxSerialAsciiSend.Location = new System.Drawing.Point(288, 236);
            this.textBoxSerialAsciiSend.Size = new System.Drawing.Size(485, 20);
            // label19
            this.label19.Location = new System.Drawing.Point(240, 263);
            this.label19.Size = new System.Drawing.Size(46, 16);
            this.label19.Text = "HEX";
            // textBoxSerialHexSend
            this.textBoxSerialHexSend.Location = new System.Drawing.Point(288, 260);
            this.textBoxSerialHexSend.Size = new System.Drawing.Size(485, 20);
            this.textBoxSerialHexSend.Enabled = false;
            this.textBoxSerialHexSend.KeyPress += this.textBoxSerialHexSend_KeyPress;
            // label47
            this.label47.Location = new System.Drawing.Point(240, 284);
            this.label47.Size = new System.Drawing.Size(533, 16);
            this.label47.Text = "※ HEX 입력 시, 띄어쓰기로 값을 구분함.";
            // label49
            this.label49.Location = new System.Drawing.Point(240, 302);
            this.label49.Size = new System.Drawing.Size(533, 16);
            this.label49.Text = "※ HEX 입력 시, 접두어 \"0x\" 는 붙이지 않음.";
            // label42
            this.label42.Location = new System.Drawing.Point(90, 30);
            this.label42.Size = new System.Drawing.Size(184, 16);
            this.label42.Text = "Gain to send";
            // label44
            this.label44.Location = new System.Drawing.Point(406, 30);
            this.label44.Size = new System.Drawing.Size(184, 16);
            this.label44.Text = "Received gain";
            // label29
            this.label29.Location = new System.Drawing.Point(90, 48);
            this.label29.Size = new System.Drawing.Size(60, 16);
            this.label29.Text = "P";
            // label30
            this.label30.Location = new System.Drawing.Point(152, 48);
            this.label30.Size = new System.Drawing.Size(60, 16);
            this.label30.Text = "I";
            // label31
            this.label31.Location = new System.Drawing.Point(214, 48);
            this.label31.Size = new System.Drawing.Size(60, 16);
            this.label31.Text = "D";
            // label45
            this.label45.Location = new System.Drawing.Point(278, 48);
            this.label45.Size = new System.Drawing.Size(55, 16);
            this.label45.Text = "Send";
            // label46
            this.label46.Location = new System.Drawing.Point(337, 48);
            this.label46.Size = new System.Drawing.Size(65, 16);
            this.label46.Text = "Request";
            // label26
            this.label26.Location = new System.Drawing.Point(406, 48);
            this.label26.Size = new System.Drawing.Size(60, 16);
            this.label26.Text = "P";
            // label27
            this.label27.Location = new System.Drawing.Point(468, 48);
            this.label27.Size = new System.Drawing.Size(60, 16);
            this.label27.Text = "I";
            // label28
            this.label28.Location = new System.Drawing.Point(530, 48);
            this.label28.Size = new System.Drawing.Size(60, 16);
            this.label28.Text = "D";
            // label12
            this.label12.Location = new System.Drawing.Point(6, 69);
            this.label12.Size = new System.Drawing.Size(82, 16);
            this.label12.Text = "Roll Inner";
            // textBoxGainRollInnerP
            this.textBoxGainRollInnerP.Location = new System.Drawing.Point(90, 66);
            this.textBoxGainRollInnerP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainRollInnerP.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainRollInnerP.TextChanged += this.textBoxGainRollInnerP_TextChanged;
            // textBoxGainRollInnerI
            this.textBoxGainRollInnerI.Location = new System.Drawing.Point(152, 66);
            this.textBoxGainRollInnerI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainRollInnerI.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainRollInnerI.TextChanged += this.textBoxGainRollInnerI_TextChanged;
            // textBoxGainRollInnerD
            this.textBoxGainRollInnerD.Location = new System.Drawing.Point(214, 66);
            this.textBoxGainRollInnerD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainRollInnerD.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainRollInnerD.TextChanged += this.textBoxGainRollInnerD_TextChanged;
            // btnSendGainRollInner
            this.btnSendGainRollInner.Location = new System.Drawing.Point(278, 65);
            this.btnSendGainRollInner.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainRollInner.Text = "Send";
            this.btnSendGainRollInner.Click += this.btnSendGainRollInner_Click;
            // btnRequestGainRollInner
            this.btnRequestGainRollInner.Location = new System.Drawing.Point(337, 65);
            this.btnRequestGainRollInner.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainRollInner.Text = "Request";
            this.btnRequestGainRollInner.Click += this.btnRequestGainRollInner_Click;
            // textBoxReceivedGainRollInnerP
            this.textBoxReceivedGainRollInnerP.Location = new System.Drawing.Point(406, 66);
            this.textBoxReceivedGainRollInnerP.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainRollInnerI
            this.textBoxReceivedGainRollInnerI.Location = new System.Drawing.Point(468, 66);
            this.textBoxReceivedGainRollInnerI.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainRollInnerD
            this.textBoxReceivedGainRollInnerD.Location = new System.Drawing.Point(530, 66);
            this.textBoxReceivedGainRollInnerD.Size = new System.Drawing.Size(60, 20);
            // label24
            this.label24.Location = new System.Drawing.Point(6, 95);
            this.label24.Size = new System.Drawing.Size(82, 16);
            this.label24.Text = "Roll Outer";
            // textBoxGainRollOuterP
            this.textBoxGainRollOuterP.Location = new System.Drawing.Point(90, 92);
            this.textBoxGainRollOuterP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainRollOuterP.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainRollOuterP.TextChanged += this.textBoxGainRollOuterP_TextChanged;
            // textBoxGainRollOuterI
            this.textBoxGainRollOuterI.Location = new System.Drawing.Point(152, 92);
            this.textBoxGainRollOuterI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainRollOuterI.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainRollOuterI.TextChanged += this.textBoxGainRollOuterI_TextChanged;
            // textBoxGainRollOuterD
            this.textBoxGainRollOuterD.Location = new System.Drawing.Point(214, 92);
            this.textBoxGainRollOuterD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainRollOuterD.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainRollOuterD.TextChanged += this.textBoxGainRollOuterD_TextChanged;
            // btnSendGainRollOuter
            this.btnSendGainRollOuter.Location = new System.Drawing.Point(278, 91);
            this.btnSendGainRollOuter.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainRollOuter.Text = "Send";
            this.btnSendGainRollOuter.Click += this.btnSendGainRollOuter_Click;
            // btnRequestGainRollOuter
            this.btnRequestGainRollOuter.Location = new System.Drawing.Point(337, 91);
            this.btnRequestGainRollOuter.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainRollOuter.Text = "Request";
            this.btnRequestGainRollOuter.Click += this.btnRequestGainRollOuter_Click;
            // textBoxReceivedGainRollOuterP
            this.textBoxReceivedGainRollOuterP.Location = new System.Drawing.Point(406, 92);
            this.textBoxReceivedGainRollOuterP.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainRollOuterI
            this.textBoxReceivedGainRollOuterI.Location = new System.Drawing.Point(468, 92);
            this.textBoxReceivedGainRollOuterI.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainRollOuterD
            this.textBoxReceivedGainRollOuterD.Location = new System.Drawing.Point(530, 92);
            this.textBoxReceivedGainRollOuterD.Size = new System.Drawing.Size(60, 20);
            // label25
            this.label25.Location = new System.Drawing.Point(6, 121);
            this.label25.Size = new System.Drawing.Size(82, 16);
            this.label25.Text = "Pitch Inner";
            // textBoxGainPitchInnerP
            this.textBoxGainPitchInnerP.Location = new System.Drawing.Point(90, 118);
            this.textBoxGainPitchInnerP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainPitchInnerP.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainPitchInnerP.TextChanged += this.textBoxGainPitchInnerP_TextChanged;
            // textBoxGainPitchInnerI
            this.textBoxGainPitchInnerI.Location = new System.Drawing.Point(152, 118);
            this.textBoxGainPitchInnerI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainPitchInnerI.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainPitchInnerI.TextChanged += this.textBoxGainPitchInnerI_TextChanged;
            // textBoxGainPitchInnerD
            this.textBoxGainPitchInnerD.Location = new System.Drawing.Point(214, 118);
            this.textBoxGainPitchInnerD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainPitchInnerD.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainPitchInnerD.TextChanged += this.textBoxGainPitchInnerD_TextChanged;
            // btnSendGainPitchInner
            this.btnSendGainPitchInner.Location = new System.Drawing.Point(278, 117);
            this.btnSendGainPitchInner.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainPitchInner.Text = "Send";
            this.btnSendGainPitchInner.Click += this.btnSendGainPitchInner_Click;
            // btnRequestGainPitchInner
            this.btnRequestGainPitchInner.Location = new System.Drawing.Point(337, 117);
            this.btnRequestGainPitchInner.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainPitchInner.Text = "Request";
            this.btnRequestGainPitchInner.Click += this.btnRequestGainPitchInner_Click;
            // textBoxReceivedGainPitchInnerP
            this.textBoxReceivedGainPitchInnerP.Location = new System.Drawing.Point(406, 118);
            this.textBoxReceivedGainPitchInnerP.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainPitchInnerI
            this.textBoxReceivedGainPitchInnerI.Location = new System.Drawing.Point(468, 118);
            this.textBoxReceivedGainPitchInnerI.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainPitchInnerD
            this.textBoxReceivedGainPitchInnerD.Location = new System.Drawing.Point(530, 118);
            this.textBoxReceivedGainPitchInnerD.Size = new System.Drawing.Size(60, 20);
            // label32
            this.label32.Location = new System.Drawing.Point(6, 147);
            this.label32.Size = new System.Drawing.Size(82, 16);
            this.label32.Text = "Pitch Outer";
            // textBoxGainPitchOuterP
            this.textBoxGainPitchOuterP.Location = new System.Drawing.Point(90, 144);
            this.textBoxGainPitchOuterP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainPitchOuterP.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainPitchOuterP.TextChanged += this.textBoxGainPitchOuterP_TextChanged;
            // textBoxGainPitchOuterI
            this.textBoxGainPitchOuterI.Location = new System.Drawing.Point(152, 144);
            this.textBoxGainPitchOuterI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainPitchOuterI.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainPitchOuterI.TextChanged += this.textBoxGainPitchOuterI_TextChanged;
            // textBoxGainPitchOuterD
            this.textBoxGainPitchOuterD.Location = new System.Drawing.Point(214, 144);
            this.textBoxGainPitchOuterD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainPitchOuterD.KeyPress += this.textBoxGain_KeyPress;
            this.textBoxGainPitchOuterD.TextChanged += this.textBoxGainPitchOuterD_TextChanged;
            // btnSendGainPitchOuter
            this.btnSendGainPitchOuter.Location = new System.Drawing.Point(278, 143);
            this.btnSendGainPitchOuter.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainPitchOuter.Text = "Send";
            this.btnSendGainPitchOuter.Click += this.btnSendGainPitchOuter_Click;
            // btnRequestGainPitchOuter
            this.btnRequestGainPitchOuter.Location = new System.Drawing.Point(337, 143);
            this.btnRequestGainPitchOuter.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainPitchOuter.Text = "Request";
            this.btnRequestGainPitchOuter.Click += this.btnRequestGainPitchOuter_Click;
            // textBoxReceivedGainPitchOuterP
            this.textBoxReceivedGainPitchOuterP.Location = new System.Drawing.Point(406, 144);
            this.textBoxReceivedGainPitchOuterP.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainPitchOuterI
            this.textBoxReceivedGainPitchOuterI.Location = new System.Drawing.Point(468, 144);
            this.textBoxReceivedGainPitchOuterI.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainPitchOuterD
            this.textBoxReceivedGainPitchOuterD.Location = new System.Drawing.Point(530, 144);
            this.textBoxReceivedGainPitchOuterD.Size = new System.Drawing.Size(60, 20);
            // label35
            this.label35.Location = new System.Drawing.Point(6, 173);
            this.label35.Size = new System.Drawing.Size(82, 16);
            this.label35.Text = "Yaw Angle";
            // textBoxGainYawAngleP
            this.textBoxGainYawAngleP.Location = new System.Drawing.Point(90, 170);
            this.textBoxGainYawAngleP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainYawAngleP.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainYawAngleI
            this.textBoxGainYawAngleI.Location = new System.Drawing.Point(152, 170);
            this.textBoxGainYawAngleI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainYawAngleI.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainYawAngleD
            this.textBoxGainYawAngleD.Location = new System.Drawing.Point(214, 170);
            this.textBoxGainYawAngleD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainYawAngleD.KeyPress += this.textBoxGain_KeyPress;
            // btnSendGainYawAngle
            this.btnSendGainYawAngle.Location = new System.Drawing.Point(278, 169);
            this.btnSendGainYawAngle.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainYawAngle.Text = "Send";
            this.btnSendGainYawAngle.Click += this.btnSendGainYawAngle_Click;
            // btnRequestGainYawAngle
            this.btnRequestGainYawAngle.Location = new System.Drawing.Point(337, 169);
            this.btnRequestGainYawAngle.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainYawAngle.Text = "Request";
            this.btnRequestGainYawAngle.Click += this.btnRequestGainYawAngle_Click;
            // textBoxReceivedGainYawAngleP
            this.textBoxReceivedGainYawAngleP.Location = new System.Drawing.Point(406, 170);
            this.textBoxReceivedGainYawAngleP.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainYawAngleI
            this.textBoxReceivedGainYawAngleI.Location = new System.Drawing.Point(468, 170);
            this.textBoxReceivedGainYawAngleI.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainYawAngleD
            this.textBoxReceivedGainYawAngleD.Location = new System.Drawing.Point(530, 170);
            this.textBoxReceivedGainYawAngleD.Size = new System.Drawing.Size(60, 20);
            // label36
            this.label36.Location = new System.Drawing.Point(6, 199);
            this.label36.Size = new System.Drawing.Size(82, 16);
            this.label36.Text = "Yaw Rate";
            // textBoxGainYawRateP
            this.textBoxGainYawRateP.Location = new System.Drawing.Point(90, 196);
            this.textBoxGainYawRateP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainYawRateP.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainYawRateI
            this.textBoxGainYawRateI.Location = new System.Drawing.Point(152, 196);
            this.textBoxGainYawRateI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainYawRateI.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainYawRateD
            this.textBoxGainYawRateD.Location = new System.Drawing.Point(214, 196);
            this.textBoxGainYawRateD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainYawRateD.KeyPress += this.textBoxGain_KeyPress;
            // btnSendGainYawRate
            this.btnSendGainYawRate.Location = new System.Drawing.Point(278, 195);
            this.btnSendGainYawRate.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainYawRate.Text = "Send";
            this.btnSendGainYawRate.Click += this.btnSendGainYawRate_Click;
            // btnRequestGainYawRate
            this.btnRequestGainYawRate.Location = new System.Drawing.Point(337, 195);
            this.btnRequestGainYawRate.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainYawRate.Text = "Request";
            this.btnRequestGainYawRate.Click += this.btnRequestGainYawRate_Click;
            // textBoxReceivedGainYawRateP
            this.textBoxReceivedGainYawRateP.Location = new System.Drawing.Point(406, 196);
            this.textBoxReceivedGainYawRateP.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainYawRateI
            this.textBoxReceivedGainYawRateI.Location = new System.Drawing.Point(468, 196);
            this.textBoxReceivedGainYawRateI.Size = new System.Drawing.Size(60, 20);
            // textBoxReceivedGainYawRateD
            this.textBoxReceivedGainYawRateD.Location = new System.Drawing.Point(530, 196);
            this.textBoxReceivedGainYawRateD.Size = new System.Drawing.Size(60, 20);
            // label37
            this.label37.Location = new System.Drawing.Point(6, 225);
            this.label37.Size = new System.Drawing.Size(82, 16);
            this.label37.Text = "Alt Inner";
            // textBoxGainAltInnerP
            this.textBoxGainAltInnerP.Location = new System.Drawing.Point(90, 222);
            this.textBoxGainAltInnerP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainAltInnerP.Enabled = false;
            this.textBoxGainAltInnerP.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainAltInnerI
            this.textBoxGainAltInnerI.Location = new System.Drawing.Point(152, 222);
            this.textBoxGainAltInnerI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainAltInnerI.Enabled = false;
            this.textBoxGainAltInnerI.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainAltInnerD
            this.textBoxGainAltInnerD.Location = new System.Drawing.Point(214, 222);
            this.textBoxGainAltInnerD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainAltInnerD.Enabled = false;
            this.textBoxGainAltInnerD.KeyPress += this.textBoxGain_KeyPress;
            // btnSendGainAltInner
            this.btnSendGainAltInner.Location = new System.Drawing.Point(278, 221);
            this.btnSendGainAltInner.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainAltInner.Text = "Send";
            this.btnSendGainAltInner.Enabled = false;
            this.btnSendGainAltInner.Click += this.btnSendGainAltInner_Click;
            // btnRequestGainAltInner
            this.btnRequestGainAltInner.Location = new System.Drawing.Point(337, 221);
            this.btnRequestGainAltInner.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainAltInner.Text = "Request";
            this.btnRequestGainAltInner.Enabled = false;
            this.btnRequestGainAltInner.Click += this.btnRequestGainAltInner_Click;
            // textBoxReceivedGainAltInnerP
            this.textBoxReceivedGainAltInnerP.Location = new System.Drawing.Point(406, 222);
            this.textBoxReceivedGainAltInnerP.Size = new System.Drawing.Size(60, 20);
            this.textBoxReceivedGainAltInnerP.Enabled = false;
            // textBoxReceivedGainAltInnerI
            this.textBoxReceivedGainAltInnerI.Location = new System.Drawing.Point(468, 222);
            this.textBoxReceivedGainAltInnerI.Size = new System.Drawing.Size(60, 20);
            this.textBoxReceivedGainAltInnerI.Enabled = false;
            // textBoxReceivedGainAltInnerD
            this.textBoxReceivedGainAltInnerD.Location = new System.Drawing.Point(530, 222);
            this.textBoxReceivedGainAltInnerD.Size = new System.Drawing.Size(60, 20);
            this.textBoxReceivedGainAltInnerD.Enabled = false;
            // label40
            this.label40.Location = new System.Drawing.Point(6, 251);
            this.label40.Size = new System.Drawing.Size(82, 16);
            this.label40.Text = "Alt Outer";
            // textBoxGainAltOuterP
            this.textBoxGainAltOuterP.Location = new System.Drawing.Point(90, 248);
            this.textBoxGainAltOuterP.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainAltOuterP.Enabled = false;
            this.textBoxGainAltOuterP.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainAltOuterI
            this.textBoxGainAltOuterI.Location = new System.Drawing.Point(152, 248);
            this.textBoxGainAltOuterI.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainAltOuterI.Enabled = false;
            this.textBoxGainAltOuterI.KeyPress += this.textBoxGain_KeyPress;
            // textBoxGainAltOuterD
            this.textBoxGainAltOuterD.Location = new System.Drawing.Point(214, 248);
            this.textBoxGainAltOuterD.Size = new System.Drawing.Size(60, 20);
            this.textBoxGainAltOuterD.Enabled = false;
            this.textBoxGainAltOuterD.KeyPress += this.textBoxGain_KeyPress;
            // btnSendGainAltOuter
            this.btnSendGainAltOuter.Location = new System.Drawing.Point(278, 247);
            this.btnSendGainAltOuter.Size = new System.Drawing.Size(55, 23);
            this.btnSendGainAltOuter.Text = "Send";
            this.btnSendGainAltOuter.Enabled = false;
            this.btnSendGainAltOuter.Click += this.btnSendGainAltOuter_Click;
            // btnRequestGainAltOuter
            this.btnRequestGainAltOuter.Location = new System.Drawing.Point(337, 247);
            this.btnRequestGainAltOuter.Size = new System.Drawing.Size(65, 23);
            this.btnRequestGainAltOuter.Text = "Request";
            this.btnRequestGainAltOuter.Enabled = false;
            this.btnRequestGainAltOuter.Click += this.btnRequestGainAltOuter_Click;
            // textBoxReceivedGainAltOuterP
            this.textBoxReceivedGainAltOuterP.Location = new System.Drawing.Point(406, 248);
            this.textBoxReceivedGainAltOuterP.Size = new System.Drawing.Size(60, 20);
            this.textBoxReceivedGainAltOuterP.Enabled = false;
            // textBoxReceivedGainAltOuterI
            this.textBoxReceivedGainAltOuterI.Location = new System.Drawing.Point(468, 248);
            this.textBoxReceivedGainAltOuterI.Size = new System.Drawing.Size(60, 20);
            this.textBoxReceivedGainAltOuterI.Enabled = false;
            // textBoxReceivedGainAltOuterD
            this.textBoxReceivedGainAltOuterD.Location = new System.Drawing.Point(530, 248);
            this.textBoxReceivedGainAltOuterD.Size = new System.Drawing.Size(60, 20);
            this.textBoxReceivedGainAltOuterD.Enabled = false;
            // checkBoxRPCoupling
            this.checkBoxRPCoupling.Location = new System.Drawing.Point(600, 64);
            this.checkBoxRPCoupling.Size = new System.Drawing.Size(173, 22);
            this.checkBoxRPCoupling.Text = "Roll/Pitch coupling";
            this.checkBoxRPCoupling.Checked = true;
            // buttonCopyGain
            this.buttonCopyGain.Location = new System.Drawing.Point(600, 92);
            this.buttonCopyGain.Size = new System.Drawing.Size(173, 24);
            this.buttonCopyGain.Text = "Copy received gains";
            this.buttonCopyGain.Click += this.buttonCopyGain_Click;
            // buttonRequestAllGain
            this.buttonRequestAllGain.Location = new System.Drawing.Point(600, 122);
            this.buttonRequestAllGain.Size = new System.Drawing.Size(173, 24);
            this.buttonRequestAllGain.Text = "Request all";
            this.buttonRequestAllGain.Click += this.buttonRequestAllGain_Click;
            // buttonOpenGainLogFolder
            this.buttonOpenGainLogFolder.Location = new System.Drawing.Point(600, 152);
            this.buttonOpenGainLogFolder.Size = new System.Drawing.Size(173, 24);
            this.buttonOpenGainLogFolder.Text = "Gain log folder";
            this.buttonOpenGainLogFolder.Click += this.buttonOpenGainLogFolder_Click;
            // label39
            this.label39.Location = new System.Drawing.Point(600, 186);
            this.label39.Size = new System.Drawing.Size(173, 16);
            this.label39.Text = "※ 숫자만 입력 가능";
            // label38
            this.label38.Location = new System.Drawing.Point(600, 206);
            this.label38.Size = new System.Drawing.Size(173, 16);
            // GraphSensors
            this.GraphSensors.Location = new System.Drawing.Point(6, 28);
            this.GraphSensors.Size = new System.Drawing.Size(588, 272);
            this.GraphSensors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // label41
            this.label41.Location = new System.Drawing.Point(600, 28);
            this.label41.Size = new System.Drawing.Size(173, 16);
            this.label41.Text = "Graph";
            // radioButtonGraphOff
            this.radioButtonGraphOff.Location = new System.Drawing.Point(600, 46);
            this.radioButtonGraphOff.Size = new System.Drawing.Size(85, 20);
            this.radioButtonGraphOff.Text = "Graph off";
            this.radioButtonGraphOff.Checked = true;
            this.radioButtonGraphOff.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonRoll
            this.radioButtonRoll.Location = new System.Drawing.Point(600, 66);
            this.radioButtonRoll.Size = new System.Drawing.Size(85, 20);
            this.radioButtonRoll.Text = "Roll";
            this.radioButtonRoll.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonPitch
            this.radioButtonPitch.Location = new System.Drawing.Point(600, 86);
            this.radioButtonPitch.Size = new System.Drawing.Size(85, 20);
            this.radioButtonPitch.Text = "Pitch";
            this.radioButtonPitch.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonYaw
            this.radioButtonYaw.Location = new System.Drawing.Point(600, 106);
            this.radioButtonYaw.Size = new System.Drawing.Size(85, 20);
            this.radioButtonYaw.Text = "Yaw";
            this.radioButtonYaw.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonRollPitch
            this.radioButtonRollPitch.Location = new System.Drawing.Point(600, 126);
            this.radioButtonRollPitch.Size = new System.Drawing.Size(85, 20);
            this.radioButtonRollPitch.Text = "Roll+Pitch";
            this.radioButtonRollPitch.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonAlt
            this.radioButtonAlt.Location = new System.Drawing.Point(688, 46);
            this.radioButtonAlt.Size = new System.Drawing.Size(85, 20);
            this.radioButtonAlt.Text = "Altitude";
            this.radioButtonAlt.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonRollAndRef
            this.radioButtonRollAndRef.Location = new System.Drawing.Point(688, 66);
            this.radioButtonRollAndRef.Size = new System.Drawing.Size(85, 20);
            this.radioButtonRollAndRef.Text = "Roll+Ref";
            this.radioButtonRollAndRef.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonPitchAndRef
            this.radioButtonPitchAndRef.Location = new System.Drawing.Point(688, 86);
            this.radioButtonPitchAndRef.Size = new System.Drawing.Size(85, 20);
            this.radioButtonPitchAndRef.Text = "Pitch+Ref";
            this.radioButtonPitchAndRef.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonYawAndRef
            this.radioButtonYawAndRef.Location = new System.Drawing.Point(688, 106);
            this.radioButtonYawAndRef.Size = new System.Drawing.Size(85, 20);
            this.radioButtonYawAndRef.Text = "Yaw+Ref";
            this.radioButtonYawAndRef.CheckedChanged += this.radioButton_CheckedChanged;
            // radioButtonAltAndRef
            this.radioButtonAltAndRef.Location = new System.Drawing.Point(688, 126);
            this.radioButtonAltAndRef.Size = new System.Drawing.Size(85, 20);
            this.radioButtonAltAndRef.Text = "Alt+Ref";
            this.radioButtonAltAndRef.CheckedChanged += this.radioButton_CheckedChanged;
            // checkBoxAutoScale
            this.checkBoxAutoScale.Location = new System.Drawing.Point(600, 150);
            this.checkBoxAutoScale.Size = new System.Drawing.Size(173, 22);
            this.checkBoxAutoScale.Text = "Auto scale";
            // btnGraphExpand
            this.btnGraphExpand.Location = new System.Drawing.Point(600, 176);
            this.btnGraphExpand.Size = new System.Drawing.Size(173, 24);
            this.btnGraphExpand.Text = "그래프 크게보기";
            this.btnGraphExpand.Click += this.btnGraphExpand_Click;
            // label20
            this.label20.Location = new System.Drawing.Point(600, 208);
            this.label20.Size = new System.Drawing.Size(173, 16);
            this.label20.Text = "Sensor log";
            // buttonFileSave
            this.buttonFileSave.Location = new System.Drawing.Point(600, 226);
            this.buttonFileSave.Size = new System.Drawing.Size(173, 24);
            this.buttonFileSave.Text = "Start Log";
            this.buttonFileSave.Click += this.buttonFileSave_Click;
            // buttonOpenSensorLogFolder
            this.buttonOpenSensorLogFolder.Location = new System.Drawing.Point(600, 256);
            this.buttonOpenSensorLogFolder.Size = new System.Drawing.Size(173, 24);
            this.buttonOpenSensorLogFolder.Text = "Sensor log folder";
            this.buttonOpenSensorLogFolder.Click += this.buttonOpenSensorLogFolder_Click;
            // xPanderPanelList1
            this.xPanderPanelList1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.xPanderPanelMain, this.xPanderPanelCache });
            this.xPanderPanelList1.Dock = System.Windows.Forms.DockStyle.Fill;
            // xPanderPanelMain
            this.xPanderPanelMain.Controls.Add(this.tableLayoutPanel4);
            this.xPanderPanelMain.Text = "Map";
            this.xPanderPanelMain.Click += this.xPanderPanel1_Click;
            // xPanderPanelCache
            this.xPanderPanelCache.Controls.Add(this.tableLayoutPanel1);
            this.xPanderPanelCache.Text = "Cache";
            this.xPanderPanelCache.Expand = false;
            this.xPanderPanelCache.Click += this.xPanderPanelCache_Click;
            // tableLayoutPanel4
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // tableLayoutPanel5
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox5, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.groupBox8, 0, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            // tableLayoutPanel6
            this.tableLayoutPanel6.Controls.Add(this.buttonZoomUp, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.trackBar1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.buttonZoomDown, 0, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // buttonZoomUp
            this.buttonZoomUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonZoomUp.Text = "+";
            this.buttonZoomUp.Click += this.buttonZoomUp_Click;
            // trackBar1
            this.trackBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.ValueChanged += this.trackBar1_ValueChanged;
            // buttonZoomDown
            this.buttonZoomDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonZoomDown.Text = "-";
            this.buttonZoomDown.Click += this.buttonZoomDown_Click;
            // groupBox3
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label6, this.textBoxGeo, this.label2, this.textBoxLat, this.label1, this.textBoxLng,
                this.button8, this.button1 });
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Text = "Position";
            // label6
            this.label6.Location = new System.Drawing.Point(6, 22);
            this.label6.Size = new System.Drawing.Size(40, 16);
            this.label6.Text = "Place";
            // textBoxGeo
            this.textBoxGeo.Location = new System.Drawing.Point(48, 19);
            this.textBoxGeo.Size = new System.Drawing.Size(144, 20);
            this.textBoxGeo.KeyPress += this.textBoxGeo_KeyPress;
            // label2
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.Text = "Lat";
            // textBoxLat
            this.textBoxLat.Location = new System.Drawing.Point(48, 45);
            this.textBoxLat.Size = new System.Drawing.Size(144, 20);
            // label1
            this.label1.Location = new System.Drawing.Point(6, 74);
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.Text = "Lng";
            // textBoxLng
            this.textBoxLng.Location = new System.Drawing.Point(48, 71);
            this.textBoxLng.Size = new System.Drawing.Size(144, 20);
            // button8
            this.button8.Location = new System.Drawing.Point(48, 97);
            this.button8.Size = new System.Drawing.Size(70, 24);
            this.button8.Text = "Go to";
            this.button8.Click += this.button8_Click;
            // button1
            this.button1.Location = new System.Drawing.Point(122, 97);
            this.button1.Size = new System.Drawing.Size(70, 24);
            this.button1.Text = "Reload";
            this.button1.Click += this.button1_Click;
            // groupBox5
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label7, this.comboBoxMapType, this.checkBoxCurrentMarker });
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Text = "Map";
            // label7
            this.label7.Location = new System.Drawing.Point(6, 22);
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.Text = "Type";
            // comboBoxMapType
            this.comboBoxMapType.Location = new System.Drawing.Point(48, 19);
            this.comboBoxMapType.Size = new System.Drawing.Size(144, 21);
            this.comboBoxMapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMapType.DropDownClosed += this.comboBoxMapType_DropDownClosed;
            // checkBoxCurrentMarker
            this.checkBoxCurrentMarker.Location = new System.Drawing.Point(6, 46);
            this.checkBoxCurrentMarker.Size = new System.Drawing.Size(186, 22);
            this.checkBoxCurrentMarker.Text = "Current marker";
            this.checkBoxCurrentMarker.Checked = true;
            this.checkBoxCurrentMarker.CheckedChanged += this.checkBoxCurrentMarker_CheckedChanged;
            // groupBox8
            this.groupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.button4, this.button5, this.button7, this.checkBoxPlacemarkInfo });
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Text = "Markers";
            // button4
            this.button4.Location = new System.Drawing.Point(6, 19);
            this.button4.Size = new System.Drawing.Size(91, 24);
            this.button4.Text = "Add marker";
            this.button4.Click += this.button4_Click;
            // button5
            this.button5.Location = new System.Drawing.Point(101, 19);
            this.button5.Size = new System.Drawing.Size(91, 24);
            this.button5.Text = "Clear";
            this.button5.Click += this.button5_Click;
            // button7
            this.button7.Location = new System.Drawing.Point(6, 47);
            this.button7.Size = new System.Drawing.Size(186, 24);
            this.button7.Text = "Zoom to markers";
            this.button7.Click += this.button7_Click;
            // checkBoxPlacemarkInfo
            this.checkBoxPlacemarkInfo.Location = new System.Drawing.Point(6, 76);
            this.checkBoxPlacemarkInfo.Size = new System.Drawing.Size(186, 22);
            this.checkBoxPlacemarkInfo.Text = "Placemark info";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Controls.Add(this.button9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button10, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.button11, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.button17, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseRouteCache, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTileHost, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCacheStatus, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCacheSize, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMemory, 0, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 12;
            // button9
            this.button9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button9.Text = "Export";
            this.button9.Click += this.button9_Click;
            // button10
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button10.Text = "Import";
            this.button10.Click += this.button10_Click;
            // button11
            this.button11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button11.Text = "Prefetch";
            this.button11.Click += this.button11_Click;
            // button2
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Text = "Clear cache";
            this.button2.Click += this.button2_Click;
            // button17
            this.button17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.SetColumnSpan(this.button17, 2);
            this.button17.Text = "Open cache folder";
            this.button17.Click += this.button17_Click;
            // checkBoxUseRouteCache
            this.checkBoxUseRouteCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxUseRouteCache, 2);
            this.checkBoxUseRouteCache.Text = "Use route/geocoder cache";
            this.checkBoxUseRouteCache.CheckedChanged += this.checkBoxUseCache_CheckedChanged;
            // checkBoxTileHost
            this.checkBoxTileHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxTileHost, 2);
            this.checkBoxTileHost.Text = "Tile host (port 8844)";
            this.checkBoxTileHost.CheckedChanged += this.checkBoxTileHost_CheckedChanged;
            // label10
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Size = new System.Drawing.Size(120, 18);
            this.tableLayoutPanel1.SetColumnSpan(this.label10, 2);
            this.label10.Text = "Cache status";
            // textBoxCacheStatus
            this.textBoxCacheStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCacheStatus, 2);
            // label13
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Size = new System.Drawing.Size(120, 18);
            this.tableLayoutPanel1.SetColumnSpan(this.label13, 2);
            this.label13.Text = "Cache size";
            // textBoxCacheSize
            this.textBoxCacheSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxCacheSize, 2);
            // label14
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Size = new System.Drawing.Size(120, 18);
            this.tableLayoutPanel1.SetColumnSpan(this.label14, 2);
            this.label14.Text = "Memory cache";
            // textBoxMemory
            this.textBoxMemory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxMemory, 2);
            // label21
            this.label21.Location = new System.Drawing.Point(6, 5);
            this.label21.Size = new System.Drawing.Size(50, 18);
            this.label21.Text = "Serial:";
            // label5
            this.label5.Location = new System.Drawing.Point(58, 4);
            this.label5.Size = new System.Drawing.Size(200, 18);
            this.label5.Text = "Serial Closed";
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.ForeColor = System.Drawing.Color.White;
            // label22
            this.label22.Location = new System.Drawing.Point(266, 5);
            this.label22.Size = new System.Drawing.Size(60, 18);
            this.label22.Text = "FC link:";
            // label8
            this.label8.Location = new System.Drawing.Point(328, 4);
            this.label8.Size = new System.Drawing.Size(200, 18);
            this.label8.Text = "Serial Closed";
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.ForeColor = System.Drawing.Color.White;
            // label23
            this.label23.Location = new System.Drawing.Point(536, 5);
            this.label23.Size = new System.Drawing.Size(240, 18);
            this.label23.Text = "-";
            // label51
            this.label51.Location = new System.Drawing.Point(784, 5);
            this.label51.Size = new System.Drawing.Size(70, 18);
            this.label51.Text = "Packet ID:";
            // labelPacketID
            this.labelPacketID.Location = new System.Drawing.Point(856, 5);
            this.labelPacketID.Size = new System.Drawing.Size(60, 18);
            this.labelPacketID.Text = "-";
            // pictureBox1
            this.pictureBox1.Location = new System.Drawing.Point(924, 4);
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            // label9
            this.label9.Location = new System.Drawing.Point(6, 27);
            this.label9.Size = new System.Drawing.Size(90, 18);
            this.label9.Text = "배터리 전압:";
            // labelBattery
            this.labelBattery.Location = new System.Drawing.Point(98, 26);
            this.labelBattery.Size = new System.Drawing.Size(60, 18);
            this.labelBattery.Text = "-";
            this.labelBattery.BackColor = System.Drawing.Color.Black;
            this.labelBattery.ForeColor = System.Drawing.Color.White;
            // label11
            this.label11.Location = new System.Drawing.Point(160, 27);
            this.label11.Size = new System.Drawing.Size(20, 18);
            this.label11.Text = "V";
            // label34
            this.label34.Location = new System.Drawing.Point(190, 27);
            this.label34.Size = new System.Drawing.Size(80, 18);
            this.label34.Text = "기압 고도:";
            // labelAltitude
            this.labelAltitude.Location = new System.Drawing.Point(272, 27);
            this.labelAltitude.Size = new System.Drawing.Size(60, 18);
            this.labelAltitude.Text = "-";
            // label33
            this.label33.Location = new System.Drawing.Point(334, 27);
            this.label33.Size = new System.Drawing.Size(20, 18);
            this.label33.Text = "m";
            // label52
            this.label52.Location = new System.Drawing.Point(364, 27);
            this.label52.Size = new System.Drawing.Size(110, 18);
            this.label52.Text = "Distance to home:";
            // labelDistToHome
            this.labelDistToHome.Location = new System.Drawing.Point(476, 26);
            this.labelDistToHome.Size = new System.Drawing.Size(100, 18);
            this.labelDistToHome.Text = "-";
            this.labelDistToHome.BackColor = System.Drawing.Color.Black;
            this.labelDistToHome.ForeColor = System.Drawing.Color.White;
            // label58
            this.label58.Location = new System.Drawing.Point(578, 27);
            this.label58.Size = new System.Drawing.Size(20, 18);
            this.label58.Text = "m";
            // label48
            this.label48.Location = new System.Drawing.Point(608, 27);
            this.label48.Size = new System.Drawing.Size(40, 18);
            this.label48.Text = "SwA:";
            // labelSWA
            this.labelSWA.Location = new System.Drawing.Point(650, 27);
            this.labelSWA.Size = new System.Drawing.Size(40, 18);
            this.labelSWA.Text = "-";
            // label50
            this.label50.Location = new System.Drawing.Point(700, 27);
            this.label50.Size = new System.Drawing.Size(40, 18);
            this.label50.Text = "SwC:";
            // labelSWC
            this.labelSWC.Location = new System.Drawing.Point(742, 27);
            this.labelSWC.Size = new System.Drawing.Size(40, 18);
            this.labelSWC.Text = "-";
            // label43
            this.label43.Location = new System.Drawing.Point(792, 27);
            this.label43.Size = new System.Drawing.Size(65, 18);
            this.label43.Text = "Fail-safe:";
            // labelFailSafe
            this.labelFailSafe.Location = new System.Drawing.Point(859, 26);
            this.labelFailSafe.Size = new System.Drawing.Size(280, 18);
            this.labelFailSafe.Text = "-";
            this.labelFailSafe.BackColor = System.Drawing.Color.Black;
            this.labelFailSafe.ForeColor = System.Drawing.Color.White;
            // checkBoxDroneCenterFix
            this.checkBoxDroneCenterFix.Location = new System.Drawing.Point(6, 3);
            this.checkBoxDroneCenterFix.Size = new System.Drawing.Size(200, 22);
            this.checkBoxDroneCenterFix.Text = "드론 중앙 고정";
            // checkBoxCommFailAlertOff
            this.checkBoxCommFailAlertOff.Location = new System.Drawing.Point(212, 3);
            this.checkBoxCommFailAlertOff.Size = new System.Drawing.Size(240, 22);
            this.checkBoxCommFailAlertOff.Text = "통신두절 경고음 끄기";
            this.checkBoxCommFailAlertOff.CheckedChanged += this.checkBoxCommFailAlertOff_CheckedChanged;
            // checkBoxLowBattAlertOff
            this.checkBoxLowBattAlertOff.Location = new System.Drawing.Point(458, 3);
            this.checkBoxLowBattAlertOff.Size = new System.Drawing.Size(200, 22);
            this.checkBoxLowBattAlertOff.Text = "저전압 경고음 끄기";
            this.checkBoxLowBattAlertOff.CheckedChanged += this.checkBoxLowBattAlertOff_CheckedChanged;
            // checkBoxFailSafeAlertOff
            this.checkBoxFailSafeAlertOff.Location = new System.Drawing.Point(664, 3);
            this.checkBoxFailSafeAlertOff.Size = new System.Drawing.Size(200, 22);
            this.checkBoxFailSafeAlertOff.Text = "Fail-safe 경고음 끄기";
            this.checkBoxFailSafeAlertOff.CheckedChanged += this.checkBoxFailSafeAlertOff_CheckedChanged;
            // MainForm
            this.ClientSize = new System.Drawing.Size(1240, 960);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.panelGCSMenu, this.MainMap, this.splitter1, this.panelMapMenu, this.panel4, this.panel2 });
            this.Text = "Ground Station";
            this.Load += this.MainForm_Load;
            this.FormClosed += this.MainForm_FormClosed;
            // The link check updates controls, so its timer ticks on the UI thread.
            this.timerCheckComm.SynchronizingObject = this;
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.xPanderPanelCache.ResumeLayout(false);
            this.xPanderPanelMain.ResumeLayout(false);
            this.xPanderPanelList1.ResumeLayout(false);
            this.groupBoxTxFormat.ResumeLayout(false);
            this.groupBoxRxFormat.ResumeLayout(false);
            this.xPanderPanelFCSensorGraph.ResumeLayout(false);
            this.xPanderPanelPIDGainSetup.ResumeLayout(false);
            this.xPanderPanelComPort.ResumeLayout(false);
            this.xPanderPanelList2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelMapMenu.ResumeLayout(false);
            this.panelGCSMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

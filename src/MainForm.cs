//===============================================================
// Texts and Comments written in UTF-8 format  
//===============================================================

using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.IO.Compression;

using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.Projections;
using GMap.NET.CacheProviders;

using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace Demo.WindowsForms
{
    /// <summary>
    /// Main Form Ground Station tab for WELNOVEX VTOL CTL board.
    /// </summary>
    public partial class MainForm : Form
    {
        // Serial Communication for Auto Pilot Board
        private System.IO.Ports.SerialPort serialPort;

        // List of markers to display
        GMapMarker currentMarker;
        // The home marker, first in the trail overlay once home is set
        GMapMarker homeMarker;
        /// <summary>
        /// CurrentLatLng and HomeLatLng are GMap.NET PointLatLng values, which are structs holding
        /// latitude and longitude in degrees, so they are never null and read as 0,0 until
        /// assigned.
        /// </summary>
        GMap.NET.PointLatLng CurrentLatLng;
        GMap.NET.PointLatLng HomeLatLng;
        /// <summary>
        /// Both flags are instance bool fields, so they start false when the form is constructed.
        /// </summary>
        bool IsKeyDown;
        bool IsSetHome;

        /// <summary>
        /// A double field with no initializer, so it reads 0.0 until something assigns it.
        /// </summary>
        double DistanceToHome;

        // A polygon to be added in overlay (for redrawing)
        GMapPolygon polygon;

        // A marker to be added in overlay (for redrawing)
        Demo.WindowsForms.CustomMarkers.GMapMarkerRect CurentRectMarker = null;

        // for display Log file
        FileStream fsIni;
        /// <summary>
        /// The writer and reader have no initializers, so they stay null until opened.
        /// </summary>
        StreamWriter swIni;
        StreamReader srIni;

        /// <summary>
        /// Seven FileStream fields are matched by name with the seven StreamWriter fields below. A
        /// StreamWriter buffers its text, so output reaches its FileStream only on Flush, Close or
        /// Dispose.
        /// </summary>
        FileStream fsGainRollInner;
        FileStream fsGainRollOuter;
        FileStream fsGainPitchInner;
        FileStream fsGainPitchOuter;
        FileStream fsGainYawAngle;
        FileStream fsGainYawRate;
        FileStream fsSensorData;
        StreamWriter swGainRollInner;
        StreamWriter swGainRollOuter;
        StreamWriter swGainPitchInner;
        StreamWriter swGainPitchOuter;
        StreamWriter swGainYawAngle;
        StreamWriter swGainYawRate;
        StreamWriter swSensorData;
        /// <summary>
        /// A second FileStream and StreamWriter pair with the same sensor-data naming as the pair
        /// above.
        /// </summary>
        FileStream fsSensorData2;
        StreamWriter swSensorData2;

        // for Sensor FC Graph setup
        PointPairList PointPairListSensors1 = new PointPairList();
        /// <summary>
        /// The PointPairList fields are created at declaration, so points can be added before any
        /// curve exists. The LineItem fields hold ZedGraph curves and stay null until a curve is
        /// created.
        /// </summary>
        LineItem LineItemSensors1;
        PointPairList PointPairListSensors2 = new PointPairList();
        LineItem LineItemSensors2;

        // for GUI setup
        bool GraphEnlarge = false;    // for Sensor Graph
        /// <summary>
        /// Both counters are unsigned 32-bit values starting at 0, so they cannot hold negative
        /// numbers.
        /// </summary>
        uint XAxisMin = 0;
        uint SampleCount;

        // for frame counting
        ushort serialWriteCount = 0;
        /// <summary>
        /// ushort counters run from 0 to 65535. C# arithmetic is unchecked by default, so adding 1
        /// to 65535 gives 0, not an exception.
        /// </summary>
        ushort serialReadCount = 0;    // for Comm

        //---------------------------------------------
        // Serial port receiving thread
        //---------------------------------------------
        bool isNewByteReceived = false;

        /// <summary>
        /// Each Image has a MemoryStream beside it. An Image built with Image.FromStream needs its
        /// source stream to stay open for as long as the image is used.
        /// </summary>
        Image imageRedDot;
        Image imageGreenDot;
        MemoryStream msRedDot;
        MemoryStream msGreenDot;

        /// <summary>
        /// Starts false with the form.
        /// </summary>
        bool isPlayingFailsafe = false;
        /// <summary>
        /// These stay null until a Thread is constructed. A Thread object can be started only once,
        /// so running the work again needs a new instance.
        /// </summary>
        Thread ThreadGetAHRS;
        Thread ThreadDrawGraph;

        /// <summary>
        /// Unsigned counters starting at 0. The two bools beside them start false.
        /// </summary>
        uint timerCount = 0;
        uint CommCount = 0;
        bool IsCommReceived = false;
        /// <summary>
        /// Both communication flags start false, so the form begins in the not-received,
        /// not-connected state.
        /// </summary>
        bool IsCommConnected = false;

        // For drone representation
        Image imageDroneMarker;
        /// <summary>
        /// Bitmap derives from Image, so bitmapDroneMarker can be used anywhere an Image is
        /// expected. RotateAngle starts at 0.
        /// </summary>
        Bitmap bitmapDroneMarker;
        float RotateAngle = 0.0F;

        // For Language Setup
        const int KOR = 0;
        /// <summary>
        /// KOR and ENG are compile-time constants. language is a plain int, so nothing limits it to
        /// these two values. Its default of 0 equals KOR.
        /// </summary>
        const int ENG = 1;
        int language;

        // Figure Test
        GMapPolygon currentPolygon;
        /// <summary>
        /// The polygon and route fields hold GMap.NET overlay shapes and are null until assigned.
        /// </summary>
        GMapRoute currentRoute;

        /// <summary>
        /// Starts false with each new form instance.
        /// </summary>
        bool UserAcceptedLicenseOnce = false;

        // for Receiving GCS Data
        StructFCData FCData = new StructFCData();
        /// <summary>
        /// RxCount and chksum start at 0 beside an FCData that is created at declaration. Adding
        /// two bytes in C# yields an int, so storing a sum back into chksum needs a cast, which
        /// keeps only the low 8 bits. For example, 200 + 100 = 300 is stored as 44.
        /// </summary>
        int RxCount;
        byte chksum;

        // for Sensor Graph scaling
        double line1;
        /// <summary>
        /// All six scaling doubles start at 0.0, so the maxima and minima are equal until values
        /// are assigned.
        /// </summary>
        double line2;
        double Line1Max;
        double Line1Min;
        double Line2Max;
        double Line2Min;

        /// <summary>
        /// Container for components that the form disposes together with itself.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Label label5;
        private BSE.Windows.Forms.Panel panelGCSMenu;
        private BSE.Windows.Forms.XPanderPanelList xPanderPanelList2;
        private BSE.Windows.Forms.XPanderPanel xPanderPanelComPort;
        private ComboBox comboBoxComPort;
        private Button buttonDeviceMgr;
        private Label label15;
        private ComboBox comboBoxBaudRate;
        private Label label16;
        private Button buttonOpenPort;
        private BSE.Windows.Forms.XPanderPanel xPanderPanelPIDGainSetup;
        /// <summary>
        /// MainMap is the only control field here declared internal rather than private, so other
        /// types in the same assembly can reach it.
        /// </summary>
        internal Map MainMap;
        private Panel panel4;
        private Label label8;
        private Label label33;
        private Label label34;
        private Label label11;
        private Label label9;
        private Label labelBattery;
        private Button buttonRescan;
        private Button buttonOpenGainLogFolder;
        private CheckBox checkBoxRPCoupling;
        private CheckBox checkBoxDroneCenterFix;
        private Label label51;
        private Label labelAltitude;
        private Label label23;
        private Label label58;
        private Label labelDistToHome;
        private Label label52;
        private CheckBox checkBoxCommFailAlertOff;
        private Label label12;
        private Label label24;
        private Label label25;
        private Label label32;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label40;
        private Label label42;
        private Label label44;
        private Label label45;
        private Label label46;
        private Button buttonCopyGain;
        private Label label26;
        private Label label27;
        private Label label28;
        private TextBox textBoxReceivedGainAltOuterD;
        private TextBox textBoxReceivedGainAltOuterI;
        private TextBox textBoxReceivedGainAltOuterP;
        private TextBox textBoxReceivedGainAltInnerD;
        private TextBox textBoxReceivedGainAltInnerI;
        private TextBox textBoxReceivedGainAltInnerP;
        private TextBox textBoxReceivedGainYawRateD;
        private TextBox textBoxReceivedGainYawRateI;
        private TextBox textBoxReceivedGainYawRateP;
        private TextBox textBoxReceivedGainYawAngleD;
        private TextBox textBoxReceivedGainYawAngleI;
        private TextBox textBoxReceivedGainYawAngleP;
        private TextBox textBoxReceivedGainPitchOuterD;
        private TextBox textBoxReceivedGainPitchOuterI;
        private TextBox textBoxReceivedGainPitchOuterP;
        private TextBox textBoxReceivedGainPitchInnerD;
        private TextBox textBoxReceivedGainPitchInnerI;
        private TextBox textBoxReceivedGainPitchInnerP;
        private TextBox textBoxReceivedGainRollOuterD;
        private TextBox textBoxReceivedGainRollOuterI;
        private TextBox textBoxReceivedGainRollOuterP;
        private TextBox textBoxReceivedGainRollInnerD;
        private TextBox textBoxReceivedGainRollInnerI;
        private TextBox textBoxReceivedGainRollInnerP;
        /// <summary>
        /// Eight send buttons, one for each gain group in the boxes around them.
        /// </summary>
        private Button btnSendGainAltInner;
        private Button btnSendGainAltOuter;
        private Button btnSendGainYawAngle;
        private Button btnSendGainYawRate;
        private Button btnSendGainPitchInner;
        private Button btnSendGainPitchOuter;
        private Button btnSendGainRollOuter;
        private Button btnSendGainRollInner;
        private Label label29;
        private Label label30;
        private Label label31;
        /// <summary>
        /// A second set of 24 gain boxes mirrors the received set one for one by name, so the loop
        /// and term naming lines up field by field.
        /// </summary>
        private TextBox textBoxGainAltOuterD;
        private TextBox textBoxGainAltOuterI;
        private TextBox textBoxGainAltOuterP;
        private TextBox textBoxGainAltInnerD;
        private TextBox textBoxGainAltInnerI;
        private TextBox textBoxGainAltInnerP;
        private TextBox textBoxGainYawRateD;
        private TextBox textBoxGainYawRateI;
        private TextBox textBoxGainYawRateP;
        private TextBox textBoxGainYawAngleD;
        private TextBox textBoxGainYawAngleI;
        private TextBox textBoxGainYawAngleP;
        private TextBox textBoxGainPitchOuterD;
        private TextBox textBoxGainPitchOuterI;
        private TextBox textBoxGainPitchOuterP;
        private TextBox textBoxGainPitchInnerD;
        private TextBox textBoxGainPitchInnerI;
        private TextBox textBoxGainPitchInnerP;
        private TextBox textBoxGainRollOuterD;
        private TextBox textBoxGainRollOuterI;
        private TextBox textBoxGainRollOuterP;
        private TextBox textBoxGainRollInnerD;
        private TextBox textBoxGainRollInnerI;
        private TextBox textBoxGainRollInnerP;
        private BSE.Windows.Forms.XPanderPanel xPanderPanelFCSensorGraph;
        /// <summary>
        /// WinForms radio buttons are mutually exclusive only within their shared parent container,
        /// so a graph-mode choice depends on which panel each button sits in.
        /// </summary>
        private RadioButton radioButtonAltAndRef;
        private Button buttonOpenSensorLogFolder;
        private CheckBox checkBoxAutoScale;
        private RadioButton radioButtonGraphOff;
        private RadioButton radioButtonYawAndRef;
        private RadioButton radioButtonPitchAndRef;
        private RadioButton radioButtonRollAndRef;
        private PictureBox pictureBox1;
        private Label labelPacketID;
        private RadioButton radioButtonAlt;
        private RadioButton radioButtonRollPitch;
        private RadioButton radioButtonYaw;
        private RadioButton radioButtonRoll;
        private RadioButton radioButtonPitch;
        private Button buttonFileSave;
        /// <summary>
        /// The ZedGraph control that draws curves such as LineItemSensors1 and LineItemSensors2.
        /// </summary>
        private ZedGraphControl GraphSensors;
        private BSE.Windows.Forms.Splitter splitter1;
        private BSE.Windows.Forms.Panel panelMapMenu;
        private BSE.Windows.Forms.XPanderPanelList xPanderPanelList1;
        private BSE.Windows.Forms.XPanderPanel xPanderPanelMain;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel6;
        private Button buttonZoomUp;
        private TrackBar trackBar1;
        private Button buttonZoomDown;
        private TableLayoutPanel tableLayoutPanel5;
        private GroupBox groupBox5;
        private CheckBox checkBoxCurrentMarker;
        private Label label7;
        private ComboBox comboBoxMapType;
        private GroupBox groupBox3;
        private Label label6;
        private TextBox textBoxGeo;
        private Button button1;
        private Button button8;
        private Label label2;
        private Label label1;
        private TextBox textBoxLng;
        private TextBox textBoxLat;
        private GroupBox groupBox8;
        private Button button7;
        private CheckBox checkBoxPlacemarkInfo;
        private Button button5;
        private Button button4;
        /// <summary>
        /// Panel holding cache-related controls: size, status, memory and route-cache option.
        /// </summary>
        private BSE.Windows.Forms.XPanderPanel xPanderPanelCache;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox textBoxCacheSize;
        private TextBox textBoxCacheStatus;
        private Button button10;
        private TextBox textBoxMemory;
        private CheckBox checkBoxUseRouteCache;
        private Button button9;
        private Button button11;
        private Label label10;
        private Button button2;
        private Label label13;
        private Label label14;
        private Button button17;
        private CheckBox checkBoxTileHost;
        /// <summary>
        /// LinkLabel controls raise LinkClicked when their link text is clicked.
        /// </summary>
        private LinkLabel linkLabelMHIVEURL;
        private LinkLabel linkLabelInflearnURL;
        private CheckBox checkBoxLowBattAlertOff;
        private Label label3;
        private Label label4;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Button buttonClearTextBox;
        /// <summary>
        /// Receive-format choice between ASCII and hex. The exclusivity rule for radio buttons
        /// makes groupBoxRxFormat and groupBoxTxFormat the natural separate containers for the two
        /// choices.
        /// </summary>
        private RadioButton radioButtonRxASCII;
        private RadioButton radioButtonRxHEX;
        private CheckBox checkBoxAddNL;
        private Button btnSendData;
        /// <summary>
        /// There are separate ASCII and hex send boxes. textBoxSerialHexSend is declared further
        /// down.
        /// </summary>
        private TextBox textBoxSerialAsciiSend;
        private TextBox textBoxSerialReceive;
        private CheckBox checkBoxEnableTerminal;
        private RadioButton radioButtonTxASCII;
        private RadioButton radioButtonTxHEX;
        private GroupBox groupBoxTxFormat;
        private GroupBox groupBoxRxFormat;
        private Label label38;
        private Label label39;
        /// <summary>
        /// One request-all button plus eight per-group request buttons, matching the eight send
        /// buttons above.
        /// </summary>
        private Button buttonRequestAllGain;
        private Button btnRequestGainAltInner;
        private Button btnRequestGainAltOuter;
        private Button btnRequestGainYawAngle;
        private Button btnRequestGainYawRate;
        private Button btnRequestGainPitchInner;
        private Button btnRequestGainPitchOuter;
        private Button btnRequestGainRollOuter;
        private Button btnRequestGainRollInner;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;
        /// <summary>
        /// Button for toggling graph size, alongside the GraphEnlarge flag declared earlier.
        /// </summary>
        private Button btnGraphExpand;
        private Label labelSWC;
        private Label labelSWA;
        private Label label48;
        private Label label50;
        /// <summary>
        /// labelFailSafe sits next to checkBoxFailSafeAlertOff. The isPlayingFailsafe flag declared
        /// earlier has the same naming.
        /// </summary>
        private Label labelFailSafe;
        private Label label43;
        private CheckBox checkBoxFailSafeAlertOff;
        private Label label41;
        /// <summary>
        /// The hex counterpart to textBoxSerialAsciiSend.
        /// </summary>
        private TextBox textBoxSerialHexSend;
        private Button buttonLicense;
        private Label label49;
        private Label label47;
        /// <summary>
        /// The language-selection button, alongside the language field and the KOR and ENG
        /// constants.
        /// </summary>
        private Button buttonLangSel;
    }

 }

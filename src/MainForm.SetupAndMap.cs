/*
 * Builds the main window: the serial-port picker, the PID gain logs and last-saved gains, the live
 * sensor graph and a GMap.NET map with its overlays and event handlers. The constructor must run
 * first, because every handler here relies on the overlays, markers, trackbar scaling and log
 * streams it sets up. GMap.NET raises its tile-cache and tile-load events off the UI thread, so
 * those handlers marshal through Invoke or BeginInvoke before they touch controls. The other
 * handlers run on the UI thread and hold state in shared fields: the hovered marker, polygon or
 * route, the zoom trackbar scaled by 100, and the license flag that guards map provider changes.
 */
using System;
using System.Data.SQLite;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Messenger = Demo.WindowsForms.Forms.Message;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Timers;
using ZedGraph;
using Demo.WindowsForms.Properties;
using Demo.WindowsForms.CustomMarkers;
using System.Text;
using System.Drawing.Drawing2D;
using Timer = System.Timers.Timer;

namespace Demo.WindowsForms
{
	public partial class MainForm : Form
	{
        #region Variables
        /// <summary>
        /// Multiply degrees by this (π/180) to get radians; RADTODEG below is the inverse, 180/π.
        /// </summary>
        private readonly double DEGTORAD = 0.0174532925199432957;
        private readonly double RADTODEG = 57.295779513082320;

        /// <summary>
        /// Overlay that holds currentMarker, the arrow moved by left clicks on the map.
        /// </summary>
        private readonly GMapOverlay top = new GMapOverlay();
        //MAPPING//


        internal readonly GMapOverlay objects = new GMapOverlay("objects");
        /// <summary>
        /// Named overlays for routes, polygons and rectangle markers; RegeneratePolygon reads
        /// rectangle markers from objects and writes the polygon into polygons.
        /// </summary>
        internal readonly GMapOverlay routes = new GMapOverlay("routes");
        internal readonly GMapOverlay polygons = new GMapOverlay("polygons");
        internal readonly GMapOverlay currentPositionMarker = new GMapOverlay();
        bool IsFirstGPS = true;

        private readonly Random rnd = new Random();
        private readonly DescendingComparer ComparerIpStatus = new DescendingComparer();
        string mobileGpsLog = string.Empty;



        // sensor graph//
        private GraphPane GraphPaneSensors = new GraphPane();
        /// <summary>
        /// Upper bound of the graph's X axis, starting at MaxSampleCount, the same value used below
        /// for the X scale and the point list capacity.
        /// </summary>
        uint XAxisMax = MaxSampleCount;
        #endregion

        // serialComm//
        private byte[] RxBuf = new byte[20];
        /// <summary>
        /// Single-byte buffer, next to the 20-byte RxBuf above, for reading serial data one byte at
        /// a time.
        /// </summary>
        private byte[] RxBufByte = new byte[1];

        ////////////////////////////////////// Serial Setup Value ////////////////////////////////////////
        private byte[] Header = { 0xFF, 0xFF };
        /// <summary>
        /// Byte sequences held for the serial frame layout, next to the two-byte Header above.
        /// </summary>
        private byte[] Identifier = { 0x03 };
        private byte[] Tail = { 0x0D };

        /// <summary>
        /// Alert sounds loaded from embedded resources; each SoundPlayer keeps its resource stream
        /// for later playback.
        /// </summary>
        System.Media.SoundPlayer CommFailAlert = new System.Media.SoundPlayer(Resources.Alert2);
        System.Media.SoundPlayer LowBattAlert = new System.Media.SoundPlayer(Resources.Alert3);

        System.Media.SoundPlayer FailSafeAlert = new System.Media.SoundPlayer(Resources.FailSafe);

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so any handler that touches
        /// controls has to marshal to the UI thread.
        /// </summary>
        Timer timerCheckComm = new Timer();
        /////////////////////////////////////// Functions /////////////////////////////////////
        public MainForm()
		{
            // Must come first: every control used below is created by the designer code.
            InitializeComponent();
            // add sub GCS menu
            xPanderPanelList2.Expand(this.xPanderPanelComPort);
            // The GCS menu starts expanded at a fixed size, and the status label starts in the
            // closed-port state.
            this.panelGCSMenu.Size = new System.Drawing.Size(779, 400);
            this.label5.Text = "Serial Closed";

            // com port//
            this.comboBoxComPort.Items.Clear();
            // BeginUpdate/EndUpdate hold off repainting while the list refills. Text is set on
            // each pass, so the last port listed ends up shown; with no ports the box stays empty.
            this.comboBoxComPort.BeginUpdate();
            foreach (var portname in SerialPort.GetPortNames())
            {
                this.comboBoxComPort.Items.Add(portname);
                this.comboBoxComPort.Text = portname;
            }
            this.comboBoxComPort.EndUpdate();

            /////////////////////////////////////// serial ///////////////////////////////
            serialPort.DataBits = 8;
            // Frame format is fixed at 8 data bits, no parity, one stop bit; baud rate and port
            // name come from the combo boxes.
            serialPort.Parity = Parity.None;
            serialPort.StopBits = System.IO.Ports.StopBits.One;
            try
            {
                serialPort.DiscardNull = false;
            }
            catch (NotImplementedException)
            {
                // Mono has no DiscardNull setter; it never discards null bytes, as false asks.
            }

            // Each dot image is saved into its own memory stream in its original encoded format
            // (RawFormat), so the streams hold the image bytes for later use.
            imageRedDot = Resources.Red_Dot;
            msRedDot = new MemoryStream();
            imageRedDot.Save(msRedDot, imageRedDot.RawFormat);

            imageGreenDot = Resources.Green_Dot;
            msGreenDot = new MemoryStream();
            imageGreenDot.Save(msGreenDot, imageGreenDot.RawFormat);

            //////////////// info log for sensor/gain change /////////////////////////
            DirectoryInfo diGainLogFolder = new DirectoryInfo("Gain Log");
            // Relative folder names resolve against the current working directory, which is not
            // always the executable's folder.
            if (!diGainLogFolder.Exists)
            {
                diGainLogFolder.Create();
            }

            DirectoryInfo diSensorLogFolder = new DirectoryInfo("Sensor Log");
            if (!diSensorLogFolder.Exists)
            {
                diSensorLogFolder.Create();
            }

            // FileMode.Append creates the file if missing and places writes at its end, so each
            // run adds to the earlier gain history. The six streams stay open for the form's
            // lifetime.
            fsGainRollInner = new FileStream("Gain Log//Roll Inner.txt", FileMode.Append);  //Append
            swGainRollInner = new StreamWriter(fsGainRollInner, Encoding.UTF8);

            fsGainRollOuter = new FileStream("Gain Log//Roll Outer.txt", FileMode.Append);  //Append
            swGainRollOuter = new StreamWriter(fsGainRollOuter, Encoding.UTF8);

            fsGainPitchInner = new FileStream("Gain Log//Pitch Inner.txt", FileMode.Append);  //Append
            swGainPitchInner = new StreamWriter(fsGainPitchInner, Encoding.UTF8);

            fsGainPitchOuter = new FileStream("Gain Log//Pitch Outer.txt", FileMode.Append);  //Append
            swGainPitchOuter = new StreamWriter(fsGainPitchOuter, Encoding.UTF8);

            fsGainYawAngle = new FileStream("Gain Log//Yaw Angle.txt", FileMode.Append);  //Append
            swGainYawAngle = new StreamWriter(fsGainYawAngle, Encoding.UTF8);

            fsGainYawRate = new FileStream("Gain Log//Yaw Rate.txt", FileMode.Append);  //Append
            swGainYawRate = new StreamWriter(fsGainYawRate, Encoding.UTF8);

            /////// Check saved Gain values after first program ////////
            if (new FileInfo("Gain Log//Latest.ini").Exists)
            {
                fsIni = new FileStream("Gain Log//Latest.ini", FileMode.OpenOrCreate);

                srIni = new StreamReader(fsIni, Encoding.UTF8);

                // The roll/pitch coupling box is unchecked while the saved values load and checked
                // afterwards, so it ends checked whatever its earlier state.
                checkBoxRPCoupling.Checked = false;
                this.textBoxGainRollInnerP.Text = srIni.ReadLine();
                this.textBoxGainRollInnerI.Text = srIni.ReadLine();
                this.textBoxGainRollInnerD.Text = srIni.ReadLine();
                this.textBoxGainRollOuterP.Text = srIni.ReadLine();
                this.textBoxGainRollOuterI.Text = srIni.ReadLine();
                this.textBoxGainRollOuterD.Text = srIni.ReadLine();
                this.textBoxGainPitchInnerP.Text = srIni.ReadLine();
                this.textBoxGainPitchInnerI.Text = srIni.ReadLine();
                this.textBoxGainPitchInnerD.Text = srIni.ReadLine();
                this.textBoxGainPitchOuterP.Text = srIni.ReadLine();
                this.textBoxGainPitchOuterI.Text = srIni.ReadLine();
                this.textBoxGainPitchOuterD.Text = srIni.ReadLine();
                this.textBoxGainYawAngleP.Text = srIni.ReadLine();
                this.textBoxGainYawAngleI.Text = srIni.ReadLine();
                this.textBoxGainYawAngleD.Text = srIni.ReadLine();
                this.textBoxGainYawRateP.Text = srIni.ReadLine();
                this.textBoxGainYawRateI.Text = srIni.ReadLine();
                this.textBoxGainYawRateD.Text = srIni.ReadLine();
                checkBoxRPCoupling.Checked = true;

                srIni.Close();
                fsIni.Close();
            }

            else
            {
                // First run: creates an empty Latest.ini so the next start takes the load branch.
                // CreateNew would throw if the file existed, but the check above has just ruled
                // that out.
                fsIni = new FileStream("Gain Log//Latest.ini", FileMode.CreateNew);
                fsIni.Close();
            }

            ////////////////////// Setup sesnor graph ///////////////////////
            PointPairListSensors1 = new PointPairList();
            // Two curves share one pane: Sensor1 in blue and Sensor2 in red, with no point
            // symbols.
            PointPairListSensors2 = new PointPairList();

            GraphPaneSensors = this.GraphSensors.GraphPane;
            GraphPaneSensors.Title.Text = "Sensor";
            GraphPaneSensors.Title.IsVisible = false;

            // X label setup
            GraphPaneSensors.XAxis.Title.IsVisible = false;
            // Y label setup
            GraphPaneSensors.YAxis.Title.IsVisible = false;

            GraphPaneSensors.XAxis.Type = AxisType.Linear;

            LineItemSensors1 = GraphPaneSensors.AddCurve("Sensor1", PointPairListSensors1, Color.Blue, SymbolType.None);
            LineItemSensors2 = GraphPaneSensors.AddCurve("Sensor2", PointPairListSensors2, Color.Red, SymbolType.None);

            LineItemSensors1.Line.Width = 1;
            LineItemSensors2.Line.Width = 1;

            LineItemSensors1.Symbol.Fill = new Fill(Color.Black);
            LineItemSensors2.Symbol.Fill = new Fill(Color.Black);

            GraphPaneSensors.Chart.Fill = new Fill(Color.White);
            GraphPaneSensors.XAxis.MajorGrid.IsVisible = true;
            GraphPaneSensors.YAxis.MajorGrid.IsVisible = true;
            GraphPaneSensors.XAxis.MajorGrid.Color = Color.DarkGray;
            GraphPaneSensors.YAxis.MajorGrid.Color = Color.DarkGray;


            // X scale setup
            GraphPaneSensors.XAxis.Scale.Min = 0;
            // X runs from 0 to MaxSampleCount and each list is pre-sized to that count, so filling
            // the pane to its width needs no reallocation.
            GraphPaneSensors.XAxis.Scale.Max = MaxSampleCount;
            PointPairListSensors1.Capacity = (int)MaxSampleCount;
            PointPairListSensors2.Capacity = (int)MaxSampleCount;

            // Y Sclae set up
            GraphPaneSensors.YAxis.Scale.Min = -2000;
            // The Y range is fixed at ±2000 here; AxisChange then recalculates the axes and
            // Invalidate repaints the control.
            GraphPaneSensors.YAxis.Scale.Max = 2000;

            this.GraphSensors.AxisChange();
            this.GraphSensors.Invalidate();

            /*   End of graph setup      */
            /////////////////////// Control GUI configuration ///////////////
            comboBoxComPort.Enabled = true;
            // Starting state is "not connected": port and baud can be chosen and Rescan works,
            // while every send, request and save button stays disabled.
            comboBoxBaudRate.Enabled = true;
            btnSendGainRollInner.Enabled = false;
            btnSendGainRollOuter.Enabled = false;
            btnSendGainPitchInner.Enabled = false;
            btnSendGainPitchOuter.Enabled = false;
            btnSendGainYawAngle.Enabled = false;
            btnSendGainYawRate.Enabled = false;
            btnRequestGainRollInner.Enabled = false;
            btnRequestGainRollOuter.Enabled = false;
            btnRequestGainPitchInner.Enabled = false;
            btnRequestGainPitchOuter.Enabled = false;
            btnRequestGainYawAngle.Enabled = false;
            btnRequestGainYawRate.Enabled = false;
            buttonRequestAllGain.Enabled = false;
            buttonFileSave.Enabled = false;
            buttonRescan.Enabled = true;
            btnSendData.Enabled = false;
            buttonOpenPort.Text = "Connect";


            label8.Text = label5.Text = "Serial Closed";
            label8.BackColor = label5.BackColor = Color.Black;

            // Both threads are only created here; their start is left to other code.
            ThreadGetAHRS = new Thread(GetFCData);
            ThreadDrawGraph = new Thread(DrawGraph);

            ///////////////////////////////////////MAPPING//////////////////////////////////
            imageDroneMarker = Resources.Drone_Marker;

            // Skipped when the Visual Studio designer hosts the control, so no tiles load and no
            // handlers attach at design time.
            if (!GMapControl.IsDesignerHosted)
			{
				if (!CheckForInternetConnection())
				{
					// When CheckForInternetConnection reports false, tiles are served only from
					// the local cache and missing tiles stay blank.
					MainMap.Manager.Mode = AccessMode.CacheOnly;
					MessageBox.Show("No internet connection available, going to CacheOnly mode.", "GMap.NET - Demo.WindowsForms", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

                // config map 
                MainMap.MapProvider = GMapProviders.GoogleMap;
				// Starting center and zoom 17; MinZoom 0 and MaxZoom 24 also set the trackbar
				// range below.
				MainMap.Position = new PointLatLng(37.5554683, 126.9276439);

                MainMap.MinZoom = 0;
				MainMap.MaxZoom = 24;
				MainMap.Zoom = 17d;
				MainMap.DragButton = MouseButtons.Left;

				// events

				MainMap.OnTileLoadStart += MainMap_OnTileLoadStart;
				// Tile-load and tile-cache events arrive off the UI thread; their handlers below
				// marshal to the UI thread before touching controls.
				MainMap.OnTileLoadComplete += MainMap_OnTileLoadComplete;
				MainMap.OnMapZoomChanged += MainMap_OnMapZoomChanged;
				MainMap.OnMapTypeChanged += MainMap_OnMapTypeChanged;
				MainMap.OnMarkerClick += MainMap_OnMarkerClick;
				MainMap.OnMarkerEnter += MainMap_OnMarkerEnter;
				MainMap.OnMarkerLeave += MainMap_OnMarkerLeave;
				MainMap.OnPolygonEnter += MainMap_OnPolygonEnter;
				MainMap.OnPolygonLeave += MainMap_OnPolygonLeave;
				MainMap.OnRouteEnter += MainMap_OnRouteEnter;
				MainMap.OnRouteLeave += MainMap_OnRouteLeave;

                MainMap.Manager.OnTileCacheComplete += OnTileCacheComplete;
                MainMap.Manager.OnTileCacheStart += OnTileCacheStart;
                MainMap.Manager.OnTileCacheProgress += OnTileCacheProgress;

                MainMap.MouseDown += MainMap_MouseDown;
                MainMap.MouseDoubleClick += MainMap_MouseDoubleClick;

/////////////////////////// Combo box ///////////////////////////////
                comboBoxMapType.ValueMember = "Name";
                // The combo box lists every registered provider by its Name, with the current
                // provider selected.
                comboBoxMapType.DataSource = GMapProviders.List;
                comboBoxMapType.SelectedItem = MainMap.MapProvider;

                // InvariantCulture writes a period decimal separator, matching the parsing in
                // button8_Click.
                textBoxLat.Text = MainMap.Position.Lat.ToString(CultureInfo.InvariantCulture);
                textBoxLng.Text = MainMap.Position.Lng.ToString(CultureInfo.InvariantCulture);

                checkBoxUseRouteCache.Checked = MainMap.Manager.UseRouteCache;

                trackBar1.Minimum = MainMap.MinZoom * 100;
                // The trackbar holds zoom times 100, so fractional zoom fits in its integer range:
                // zoom 0..24 becomes 0..2400, one tick per whole zoom level.
                trackBar1.Maximum = MainMap.MaxZoom * 100;
                trackBar1.TickFrequency = 100;

                ToolStripManager.Renderer = new BSE.Windows.Forms.Office2007Renderer();

                // Overlays are added in this order; the rectangle-marker and polygon handlers
                // below use objects and polygons by these references.
                MainMap.Overlays.Add(routes);
                MainMap.Overlays.Add(polygons);
                MainMap.Overlays.Add(objects);
                MainMap.Overlays.Add(top);
                MainMap.Overlays.Add(currentPositionMarker);

                currentMarker = new GMarkerGoogle(MainMap.Position, GMarkerGoogleType.arrow);
                // Not hit-testable, so clicks over the arrow reach the map and MainMap_MouseDown
                // can move it. The tooltip always shows.
                currentMarker.IsHitTestVisible = false;
                currentMarker.ToolTipText = "WELNOVEX no more here..T.T";
                currentMarker.ToolTipMode = MarkerTooltipMode.Always;
                top.Markers.Add(currentMarker);
            }
			
            
        }

		/// <summary>
		/// Rebuilds the polygon from the rectangle markers in objects in collection order, and tags
		/// each marker with its vertex index (first marker 0, second 1 and so on); other marker
		/// types are skipped.
		/// </summary>
		private void RegeneratePolygon()
		{
			var points = new List<PointLatLng>();
			foreach (var m in objects.Markers)
			{
				if (m is GMapMarkerRect)
				{
					m.Tag = points.Count;
					points.Add(m.Position);
				}
			}

			// The polygon is created once. Later calls reuse it, re-adding it if the polygons
			// overlay was cleared, or else recomputing its screen position after the points
			// change.
			if (polygon == null)
			{
				polygon = new GMapPolygon(points, "polygon test");
				polygon.IsHitTestVisible = true;
				polygons.Polygons.Add(polygon);
			}
			else
			{
				polygon.Points.Clear();
				polygon.Points.AddRange(points);

				if (polygons.Polygons.Count == 0)
				{
					polygons.Polygons.Add(polygon);
				}
				else
				{
					MainMap.UpdatePolygonLocalPosition(polygon);
				}
			}
		}
        /// <summary>
        /// Copies every embedded resource whose name contains "leafletjs" into the map cache
        /// folder, then opens the copy of gmap.html with its default program. Returns false and
        /// logs when any step throws.
        /// </summary>
        private bool TryExtractLeafletjs()
        {
            try
            {
                string startFile = string.Empty;

                string[] names = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                foreach (string res in names)
                {
                    if (res.Contains("leafletjs"))
                    {
                        // Turns resource names back into paths:
                        // "Demo.WindowsForms.leafletjs.gmap.html" loses its prefix, every dot
                        // becomes a backslash ("leafletjs\gmap\html"), and the last backslash
                        // turns back into a dot, giving "leafletjs\gmap.html".
                        string name = res.Replace("Demo.WindowsForms.", string.Empty);
                        name = name.Replace(".", "\\");
                        int index = name.LastIndexOf("\\");
                        string fname = name.Substring(0, index) + "." + name.Substring(index + 1, name.Length - (index + 1));

                        using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(res))
                        {
                            // The relative name is appended directly to CacheLocation, so the
                            // cache location's own trailing separator decides where files land.
                            string path = MainMap.CacheLocation + fname;
                            if (path.Contains("gmap.html"))
                            {
                                startFile = path;
                            }

                            // Missing folders are created first, because File.Create will not
                            // create directories.
                            string dir = Path.GetDirectoryName(path);
                            if (!Directory.Exists(dir))
                            {
                                Directory.CreateDirectory(dir);
                            }

                            using (FileStream output = File.Create(path, (int)stream.Length))
                            {
                                byte[] buffer = new byte[stream.Length];
                                stream.Read(buffer, 0, buffer.Length);
                                output.Write(buffer, 0, buffer.Length);
                            }
                        }
                    }
                }

                // Launches only when a gmap.html was among the resources; otherwise the files are
                // still extracted and the method returns true.
                if (!string.IsNullOrEmpty(startFile))
                {
                    Process.Start(startFile);
                }

                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TryExtractLeafletjs: " + ex);
                return false;
            }
        }

        // DB cache stats changes
        private void OnTileCacheComplete()
		{
			// Totals the size and number of .gmdb cache files under the cache folder. If the
			// folder can't be read, the empty catch leaves both at 0.
			long size = 0;
			int db = 0;

			try
			{
				DirectoryInfo di = new DirectoryInfo(MainMap.CacheLocation);
				foreach(var fi in di.GetFiles("*.gmdb",SearchOption.AllDirectories))
				{
					size += fi.Length;
					db++;
				}
			}
			catch
			{
			}

			// That'll run on the main thread which created the control
			if (!IsDisposed)
			{
				MethodInvoker m = delegate
				{
                    // Bytes go to MB by dividing by 1024²; "{1:00}" rounds to a whole number with
                    // at least two digits, so 5,242,880 bytes in one file reads "1 db in 05 MB".
                    textBoxCacheSize.Text = string.Format(CultureInfo.InvariantCulture, "{0} db in {1:00} MB", db, (size / (1024.0 * 1024.0)));
                    textBoxCacheStatus.Text = "all tiles saved!";
                };
				// .. invoke the MethodInvoker delegate on the main thread.
				if(!IsDisposed)
				{
					try
					{
						// Invoke blocks the cache thread until the UI thread runs the update; if
						// the form closes between the check and the call, the exception is logged
						// and dropped.
						Invoke(m);
					} // just in case if form was closed
					catch (Exception ex)
					{
						Debug.WriteLine("OnTileCacheComplete: " + ex);
					}
				}
			}
		}
		/// <summary>
		/// Runs when tile caching starts, off the UI thread, and marshals the status text to the UI
		/// thread through a blocking Invoke.
		/// </summary>
		private void OnTileCacheStart()
		{
			// That'll run on the main thread which created the control
			if (!IsDisposed)
			{
				MethodInvoker m = delegate
				{
                    textBoxCacheStatus.Text = "saving tiles...";
                };
				// invoke the method on the main thread
				Invoke(m);
			}
		}
		/// <summary>
		/// left is the number of tiles still queued for saving, shown as "N tile to save...".
		/// </summary>
		private void OnTileCacheProgress(int left)
		{
			// That'll run on the main thread which created the control
			if (!IsDisposed)
			{
				MethodInvoker m = delegate
				{
                    textBoxCacheStatus.Text = left + " tile to save...";
                };
				// invoke the method on the main thread
				Invoke(m);
			}
		}


			/// <summary>
			/// Leaving a rectangle marker clears the hover reference and restores the blue pen;
			/// other marker types are ignored.
			/// </summary>
			private void MainMap_OnMarkerLeave(GMapMarker item)
		{
			if (item is GMapMarkerRect)
			{
				CurentRectMarker = null;

				var rc = item as GMapMarkerRect;
				rc.Pen.Color = Color.Blue;
            }
		}
		/// <summary>
		/// Entering a rectangle marker turns its pen red and records it as the hovered marker, the
		/// value the leave handler clears.
		/// </summary>
		private void MainMap_OnMarkerEnter(GMapMarker item)
		{
			if (item is GMapMarkerRect)
			{
				var rc = item as GMapMarkerRect;
				rc.Pen.Color = Color.Red;

				CurentRectMarker = rc;
			}
		}

		/// <summary>
		/// Polygon and route hover works like markers: the hovered item is kept in a field and
		/// outlined red, then reset to MidnightBlue with the field cleared on leave.
		/// </summary>
		private void MainMap_OnPolygonLeave(GMapPolygon item)
		{
			currentPolygon = null;
			item.Stroke.Color = Color.MidnightBlue;
		}


		private void MainMap_OnPolygonEnter(GMapPolygon item)
		{
			currentPolygon = item;
			item.Stroke.Color = Color.Red;
		}
		private void MainMap_OnRouteLeave(GMapRoute item)
		{
			currentRoute = null;
			item.Stroke.Color = Color.MidnightBlue;
		}
		private void MainMap_OnRouteEnter(GMapRoute item)
		{
			currentRoute = item;
			item.Stroke.Color = Color.Red;
		}

		/// <summary>
		/// A provider change can bring new zoom limits, so the trackbar range is rescaled by 100
		/// again and the combo box follows the new provider.
		/// </summary>
		private void MainMap_OnMapTypeChanged(GMapProvider type)
		{
			comboBoxMapType.SelectedItem = type;

			trackBar1.Minimum = MainMap.MinZoom * 100;
			trackBar1.Maximum = MainMap.MaxZoom * 100;
        }

        /// <summary>
        /// Left-button case has no action yet; other buttons fall through the switch unhandled.
        /// </summary>
        void MainMap_MouseUp(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left:
					{
						break;
					}
			}
		}

        void MainMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// A left click moves the visible arrow marker to the clicked point, converted from control
        /// pixels to latitude and longitude.
        /// </summary>
        void MainMap_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && currentMarker.IsVisible)
			{
                currentMarker.Position = MainMap.FromLocalToLatLng(e.X, e.Y);
                    // The label update below runs only while IsSetHome is false, and shows
                    // latitude and longitude with seven decimals in Korean or English.
                    if (IsSetHome == false)
                    {
                        /// DISTANCE CALCULATION
                        double jarak = Math.Acos(Math.Sin(HomeLatLng.Lat * DEGTORAD) * Math.Sin(currentMarker.Position.Lat * DEGTORAD) + Math.Cos(HomeLatLng.Lat * DEGTORAD) * Math.Cos(currentMarker.Position.Lat * DEGTORAD) * Math.Cos((HomeLatLng.Lng - currentMarker.Position.Lng) * DEGTORAD));
                        if (language == KOR)
                        {
                            currentMarker.ToolTipText = "위도: " + currentMarker.Position.Lat.ToString("N7") + "\n" + "경도: " + currentMarker.Position.Lng.ToString("N7");
                        }
                        else if (language == ENG)

                        {
                            currentMarker.ToolTipText = "Lat: " + currentMarker.Position.Lat.ToString("N7") + "\n" + "Lon: " + currentMarker.Position.Lng.ToString("N7");

                        }
                        currentMarker.ToolTipMode = MarkerTooltipMode.Always;
                    }

            }
		}
	  
		/// <summary>
		/// Empty handler; in the shown code it is never attached to MainMap.
		/// </summary>
		void MainMap_MouseMove(object sender, MouseEventArgs e)
		{
        }

        void MainMap_OnMapZoomChanged()
		{
			// Keeps the trackbar in step with the map: zoom 17.5 becomes 1750. Setting Value
			// raises ValueChanged, which sets the same zoom back.
			trackBar1.Value = (int)(MainMap.Zoom * 100);
		}

		void MainMap_OnMarkerClick(GMapMarker item, MouseEventArgs e)
		{
        }

		/// <summary>
		/// Tile loading runs off the UI thread, so the label update is queued with BeginInvoke,
		/// which does not wait. Any exception, such as one raised while the form handle is gone, is
		/// swallowed.
		/// </summary>
		void MainMap_OnTileLoadStart()
		{
			MethodInvoker m = delegate ()
			{
                this.panelMapMenu.Text = "Menu: loading tiles...";
			};
			try
			{
				BeginInvoke(m);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stores the load time on the map, then queues a UI update showing it with the memory
		/// cache's size and capacity in MB, two decimals each.
		/// </summary>
		void MainMap_OnTileLoadComplete(long ElapsedMilliseconds)
		{
			MainMap.ElapsedMilliseconds = ElapsedMilliseconds;

			MethodInvoker m = delegate ()
			{
				this.panelMapMenu.Text = "Menu, last load in " + MainMap.ElapsedMilliseconds + "ms";

                this.textBoxMemory.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00} MB of {1:0.00} MB", MainMap.Manager.MemoryCache.Size, MainMap.Manager.MemoryCache.Capacity);
              
            };
			try
			{
				BeginInvoke(m);
			}
			catch
			{
			}
		}

        /// <summary>
        /// Empty handler; in the shown code it is never attached to MainMap.
        /// </summary>
        private void MainMap_OnPositionChanged(PointLatLng point)
        {
        }

        #region sensor graph
        /// <summary>
        /// Opening the sensor graph panel also unchecks the terminal option, as the PID panel and
        /// collapsing the GCS menu do.
        /// </summary>
        private void xPanderPanelFCSensorGraph_Click(object sender, EventArgs e)
        {
            xPanderPanelList2.Expand(xPanderPanelFCSensorGraph);
            checkBoxEnableTerminal.Checked = false;
        }
        #endregion
        #region Map
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The cast binds before the multiply, so only whole zoom levels reach the trackbar:
            // zoom 17.5 gives 1700, not 1750.
            trackBar1.Value = ((int)MainMap.Zoom * 100);

            this.Activate();
            // Setting TopMost on and then off raises the window to the front at startup without
            // keeping it above other windows.
            this.TopMost = true;
            this.TopMost = false;
        }
        #endregion

        #region side menu
        private void xPanderPanel1_Click(object sender, EventArgs e)
        {
            xPanderPanelList1.Expand(xPanderPanelMain);
        }

        private void xPanderPanelCache_Click(object sender, EventArgs e)
        {
            xPanderPanelList1.Expand(xPanderPanelCache);
        }

        private void panelMapMenu_Click(object sender, EventArgs e)
        {
            // Clicking the map menu header toggles it between expanded and collapsed.
            this.panelMapMenu.Expand = !this.panelMapMenu.Expand;
        }

        #endregion

        #region GCS menu
        private void xPanderPanelComPort_Click(object sender, EventArgs e)
        {
            xPanderPanelList2.Expand(xPanderPanelComPort);
        }

        private void xPanderPanelPIDGainSetup_Click(object sender, EventArgs e)
        {
            xPanderPanelList2.Expand(xPanderPanelPIDGainSetup);
            checkBoxEnableTerminal.Checked = false;
        }

        private void panelGCSMenu_Click(object sender, EventArgs e)
        {
            // Collapsing the GCS menu also unchecks the terminal option; the header text always
            // says what the next click will do.
            if (this.panelGCSMenu.Expand == true)
            {
                this.panelGCSMenu.Expand = false;
                this.panelGCSMenu.Text = "GCS Menu (Click to expand)";
                checkBoxEnableTerminal.Checked = false;
            }
            else
            {
                this.panelGCSMenu.Expand = true;
                this.panelGCSMenu.Text = "GCS Menu (Click to hide)";
            }
        }

        #endregion
        #region COMBO BOX CONTROL
        private void comboBoxMapType_DropDownClosed(object sender, EventArgs e)
        {
            // The first provider change shows the text from the first "License" in License.txt and
            // asks for acceptance. Without the file, acceptance is assumed. The flag then skips
            // the prompt for the rest of the session.
            if (!UserAcceptedLicenseOnce)
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "License.txt";
                if (File.Exists(dir))
                {
                    var all = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "License.txt");
                    var idx = all.IndexOf("License");
                    var content = all.Substring(idx);

                    var msg = new Messenger();
                    msg.richTextBox1.Text = content;

                    if (DialogResult.Yes == msg.ShowDialog())
                    {
                        UserAcceptedLicenseOnce = true;
                        // On acceptance the window title records the user name and time.
                        Text += " - license accepted by " + Environment.UserName + " at " + DateTime.Now;
                    }
                }
                else
                {
                    UserAcceptedLicenseOnce = true;
                }
            }

            if (UserAcceptedLicenseOnce)
            {
                MainMap.MapProvider = comboBoxMapType.SelectedItem as GMapProvider;
            }
            else
            {
                // Declining puts the map back to GoogleMap and resets the combo box, so the
                // unaccepted selection never takes effect.
                MainMap.MapProvider = GMapProviders.GoogleMap; // prevent violation
                comboBoxMapType.SelectedItem = MainMap.MapProvider;
            }
        }
        #endregion
        #region Button and TrackBar Control
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Inverse of the trackbar scaling: value 1750 becomes zoom 17.5.
            MainMap.Zoom = trackBar1.Value / 100.0;
        }
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                // Coordinates parse with InvariantCulture, so "37.55" works but "37,55" throws and
                // shows the error message; either bad field leaves the map where it was.
                double lat = double.Parse(textBoxLat.Text, CultureInfo.InvariantCulture);
                double lng = double.Parse(textBoxLng.Text, CultureInfo.InvariantCulture);

                MainMap.Position = new PointLatLng(lat, lng);
            }
            catch (Exception ex)
            {
                MessageBox.Show("incorrect coordinate format: " + ex.Message);
            }
        }
        #endregion

        #region Geo location and Re-apply

        private void textBoxGeo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') starts the geocoder lookup; on success the map moves to the match,
            // otherwise the status code is shown.
            if (e.KeyChar == '\r')
            {
                GeoCoderStatusCode status = MainMap.SetPositionByKeywords(textBoxGeo.Text);
                if (status != GeoCoderStatusCode.G_GEO_SUCCESS)
                {
                    MessageBox.Show("Geocoder can't find: '" + textBoxGeo.Text + "', reason: " + status.ToString(), "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Reloads the map with the current provider and position.
            MainMap.ReloadMap();
        }

        #endregion

        #region Cache Control
        private void checkBoxUseCache_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox drives four caches: route, geocoder, placemark and directions all
            // follow checkBoxUseRouteCache.
            MainMap.Manager.UseRouteCache = checkBoxUseRouteCache.Checked;
            MainMap.Manager.UseGeocoderCache = checkBoxUseRouteCache.Checked;
            MainMap.Manager.UsePlacemarkCache = checkBoxUseRouteCache.Checked;
            MainMap.Manager.UseDirectionsCache = checkBoxUseRouteCache.Checked;
        }
        #endregion
    }
}

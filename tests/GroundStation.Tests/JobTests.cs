// One short test for each job of the ground station, through the real form; the links, log
// folders and device manager shell out and have none.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Demo.WindowsForms.CustomMarkers;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using ZedGraph;
using Xunit;

namespace GroundStation.Tests
{
    /// <summary>
    /// Drives the real MainForm through the harness, one test per feature: serial connect, the FC
    /// attitude and GPS frames and what they show, gain requests, sends, copies and saving, sensor
    /// logs, the graph, the terminal, captions, the map, geocoding, the tile cache and panels. Each
    /// test gets a fresh form in its own folder. Where a test connects, it builds FC frames with
    /// the harness, writes them to the pty and reads the GS output back byte by byte. Every read or
    /// write of a control goes through Ui.Get or Ui.Do, and the boxes the form showed are checked
    /// afterwards with Ui.Boxes.
    /// </summary>
    public class JobTests : FormTest
    {
        [Fact]
        public void StartShowsMapMenusAndCacheOnlyNotice()
        {
            Assert.Equal(new[] { "No internet connection available, going to CacheOnly mode." }, StartBoxes);
            Ui.Do(() =>
            {
                Assert.True(Form.Visible);
                Assert.Equal(AccessMode.CacheOnly, Map.Manager.Mode);
                var arrow = C<GMapMarker>("currentMarker");
                Assert.Contains(arrow, Map.Overlays.SelectMany(o => o.Markers));
                // The arrow marker starts at the map's centre.
                Assert.Equal(Map.Position, arrow.Position);
                Assert.True(C<Control>("panelMapMenu").Visible && C<Control>("panelGCSMenu").Visible);
            });
            Assert.Equal("Serial Closed", Text("label5"));
        }

        [Fact]
        public void RescanListsThePorts()
        {
            // A stale entry that Rescan must drop: afterwards the list equals the system's port
            // names exactly, in the same order.
            Ui.Do(() => C<ComboBox>("comboBoxComPort").Items.Add("stale"));
            Click("buttonRescan");
            Assert.Equal(SerialPort.GetPortNames(), Ui.Get(() => C<ComboBox>("comboBoxComPort").Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            StartFc();
            Set("comboBoxComPort", Dir + "/gs");
            // The first attempt names the live pty but leaves the baud box as the form started it.
            // The second names a path that does not exist. Both attempts are expected to show the
            // same box and leave the status label red.
            Click("buttonOpenPort");
            Set("comboBoxComPort", Dir + "/none");
            Ui.Do(() => C<ComboBox>("comboBoxBaudRate").SelectedIndex = 0);
            Click("buttonOpenPort");
            Assert.Equal(new[] { "통신포트를 연결할 수 없습니다!!", "통신포트를 연결할 수 없습니다!!" }, Ui.Boxes());
            Assert.Equal(Color.Red, Back("label5"));

            // After a real connect the gain send buttons are enabled and the port box is locked;
            // disconnecting reverses both and sets the closed captions.
            Connect();
            Assert.Equal("Disconnect", Text("buttonOpenPort"));
            Assert.True(Ui.Get(() => C<Control>("btnSendGainRollInner").Enabled && !C<Control>("comboBoxComPort").Enabled));
            Click("buttonOpenPort");
            Assert.Equal("Serial Closed...", Text("label5"));
            Assert.Equal("Connect", Text("buttonOpenPort"));
            Assert.False(Ui.Get(() => C<Control>("btnSendGainRollInner").Enabled));
        }

        [Fact]
        public void AttitudeFrameSetsAltitudeAndDroneMarker()
        {
            Connect();
            // GPS goes first so the drone marker has a position. Altitude 125 shows as 12.5, a
            // tenth of the raw value, and latitude 37.5 travels in the frame as 375000000.
            Fc(Gps(37.5, 127.25, 1200), Attitude(1000, -500, 9000, 125));
            Until(() => Text("labelAltitude") == "12.5", "altitude");
            Ui.Do(() =>
            {
                // Exactly one drone marker, whose tooltip gives the altitude and both coordinates
                // to seven places.
                var drone = C<GMapOverlay>("currentPositionMarker").Markers.Single();
                Assert.Equal(new PointLatLng(37.5, 127.25), drone.Position);
                Assert.Equal("고도: 12.5 M\n위도: 37.5000000\n경도: 127.2500000", drone.ToolTipText);
            });

            // The next frame's icon replaces this one and frees its bitmap.
            var first = Ui.Get(() => C<Bitmap>("bitmapDroneMarker"));
            Fc(Attitude(0, 0, 0, 130));
            Until(() => Text("labelAltitude") == "13", "second attitude");
            // Reading the size of a disposed GDI+ bitmap throws ArgumentException, which is how
            // the test sees that the old icon was freed.
            Assert.Throws<ArgumentException>(() => Ui.Get(() => first.Width));
        }

        [Fact]
        public void GpsFramesSetLabelsHomeDistanceAndTrail()
        {
            Connect();
            // Battery 1150 shows as "11.50", switches A and C as 1 and 2, and there is no
            // fail-safe. Home flag 1 makes this fix home: the map centres on it and it becomes the
            // first trail marker.
            Fc(Gps(37.5, 127.0, 1150, 1, 2, 0, 1));
            Until(() => Text("labelSWA") == "1", "first fix");
            Assert.Equal(new[] { "11.50", "1", "2", "-" }, new[] { "labelBattery", "labelSWA", "labelSWC", "labelFailSafe" }.Select(Text));
            var home = new PointLatLng(37.5, 127.0);
            Ui.Do(() =>
            {
                Assert.Equal(home, Map.Position);
                Assert.Equal(home, C<GMapOverlay>("polygons").Markers.Single().Position);
            });

            // Twenty-four more fixes, 0.001° further east, with fail-safe 3 and no home flag, make
            // 25 fixes in all. The trail still stops at 20 markers and keeps home first.
            Fc(Enumerable.Repeat(Gps(37.5, 127.001, 1150, 1, 2, 3, 0), 24).ToArray());
            Until(() => Text("labelFailSafe") == "Warning!!! Failsafe Activated!!!!!(3)", "fail-safe");
            Until(() => Ui.Get(() => C<GMapOverlay>("polygons").Markers.Count) == 20, "trail of 20");
            Ui.Do(() => Assert.Equal(home, C<GMapOverlay>("polygons").Markers.First().Position));
            // On a 6371 km sphere, 0.001° of longitude at latitude 37.5 is 111.195 m × cos 37.5° ≈
            // 88.22 m. The comparison is made to one decimal place.
            Assert.Equal(88.22, double.Parse(Text("labelDistToHome")), 1);
            // Later fixes without the home flag do not recentre the map.
            Ui.Do(() => Assert.Equal(home, Map.Position));
        }

        [Fact]
        public void SilenceTurnsTheLinkLabelRed()
        {
            Connect();
            Fc(Gps(37.5, 127.0, 1150));
            // The link label turns green within 3 s of a frame. It turns red once frames stop, and
            // the test allows up to 6 s more for that.
            Until(() => Text("label8") == "FC Data Received..OK", "link OK", 3000);
            Assert.Equal(Color.Green, Back("label8"));
            Until(() => Text("label8") == "NO DATA FROM FC!!", "link lost", 6000);
            Assert.Equal(Color.Red, Back("label8"));
        }

        [Fact]
        public void RequestGainsAndFillReceivedBoxes()
        {
            Connect();
            var buttons = Loops.Select(l => "btnRequestGain" + l).Concat(new[] { "buttonRequestAllGain" }).ToArray();
            // Values of n from 0 to 5 are the per-loop request buttons in Loops order, and 6 is
            // the request-all button. Each button sends 'G','S',0x10,n followed by zeros. The
            // checksum is 0xFF − (71 + 83 + 16 + n) = 0x55 − n, for example 0x4F for n = 6.
            for (byte n = 0; n < 7; n++)
            {
                Click(buttons[n]);
                var want = new byte[20];
                want[0] = (byte)'G';
                want[1] = (byte)'S';
                want[2] = 0x10;
                want[3] = n;
                want[19] = (byte)(0x55 - n);
                Assert.Equal(want, Gs());
            }
            for (byte n = 0; n < 6; n++)
            {
                // Each reply uses loop number n as its frame id, with P = n + 0.5, I = 0.25 and D
                // = −n − 0.125. The yaw-rate reply (n = 5) is sent last, so the test waits on its
                // D box.
                Fc(Frame(n, n + 0.5f, 0.25f, -n - 0.125f));
            }
            Until(() => Text("textBoxReceivedGainYawRateD") == "-5.125", "replies");
            for (int n = 0; n < 6; n++)
            {
                Assert.Equal(new[] { n + ".5", "0.25", "-" + n + ".125" }, "PID".Select(k => Text("textBoxReceivedGain" + Loops[n] + k)));
            }
        }

        [Fact]
        public void SendGainsLogsThemAndRefusesBadInput()
        {
            Connect();
            Set("textBoxGainRollInnerP", "1.5");
            Set("textBoxGainRollInnerI", "0.02");
            Set("textBoxGainRollInnerD", "0.3");
            Click("btnSendGainRollInner");
            AssertGainFrame(Gs(), 0, 1.5f, 0.02f, 0.3f);

            Set("textBoxGainRollInnerI", "x");
            Click("btnSendGainRollInner");
            Assert.Equal(new[] { "보내려는 게인에 문제가 있습니다." }, Ui.Boxes());
            NothingSent();

            Close();
            // After close, the roll inner gain log holds one line: the loop name, then the three
            // values separated by tabs, then whatever follows the last tab.
            Assert.StartsWith("Roll Inner:\t1.5\t0.02\t0.3\t", File.ReadAllLines(Dir + "/Gain Log/Roll Inner.txt").Single());
        }

        [Fact]
        public void CopyReceivedGainsWarnsOnANonNumber()
        {
            var boxes = Loops.SelectMany(l => "PID".Select(k => l + k)).ToArray();
            for (int i = 0; i < 18; i++)
            {
                Set("textBoxReceivedGain" + boxes[i], i == 2 ? "abc" : i + ".50");
                Set("textBoxGain" + boxes[i], "");
            }
            Click("buttonCopyGain");
            Assert.Equal(new[] { "복사하려는 게인이 숫자가 아닙니다." }, Ui.Boxes());
            // Every other box receives the received value parsed and printed again, so "3.50"
            // becomes "3.5". The bad box's target stays empty.
            Assert.Equal(boxes.Select((b, i) => i == 2 ? "" : i + ".5"), boxes.Select(b => Text("textBoxGain" + b)));
            Assert.True(Ui.Get(() => C<CheckBox>("checkBoxRPCoupling").Checked));
        }

        [Fact]
        public void GainKeyFilter()
        {
            // Traced key by key: 'a' and 'x' are refused, and so are the second '.', the second
            // '-' and the second '+'. Digits pass, which leaves "1.2-3+".
            Assert.Equal("1.2-3+", Type("textBoxGainRollOuterI", "a1.2.-3-+x+"));
        }

        [Fact]
        public void GainsKeptBetweenRuns()
        {
            // Coupling is unticked before close yet found ticked after the reopen, so that state
            // does not survive the restart.
            Check("checkBoxRPCoupling", false);
            var boxes = Loops.SelectMany(l => "PID".Select(k => "textBoxGain" + l + k)).ToArray();
            for (int i = 0; i < 18; i++)
            {
                Set(boxes[i], i + ".5");
            }
            Close();
            var values = Enumerable.Range(0, 18).Select(i => i + ".5").ToArray();
            Assert.Equal(values, File.ReadAllLines(Dir + "/Gain Log/Latest.ini"));

            Open();
            Assert.Equal(values, boxes.Select(Text));
            Assert.True(Ui.Get(() => C<CheckBox>("checkBoxRPCoupling").Checked));
        }

        [Fact]
        public void SensorLogsGetHeaderAndARowPerFrame()
        {
            Connect();
            Click("buttonFileSave");
            Assert.Equal("Stop Log", Text("buttonFileSave"));
            // Traced to the expected AHRS row, roll 1234 and pitch −567 become 12.34 and −5.67
            // (hundredths), yaw 18000 becomes 180 and altitude 125 becomes 12.5 (tenths). The
            // setpoints 1000, −500, 17000 and 100 scale the same way, to 10, −5, 170 and 10. In
            // the GPS row, battery 1150 gives 11.5. Each row ends with a tab.
            Fc(Attitude(1234, -567, 18000, 125, 1000, -500, 17000, 100), Gps(37.5, 127.25, 1150, 7, 2, 0, 0));
            Until(() => Text("labelSWA") == "7", "frames");
            Click("buttonFileSave");
            Assert.Equal("Start Log", Text("buttonFileSave"));
            Assert.Equal(new[] { "Roll\tPitch\tYaw\tAlt\tRollSetpoint\tPitchSetpoint\tYawSetpoint\tAltSetpoint", "12.34\t-5.67\t180\t12.5\t10\t-5\t170\t10\t" }, Log("AHRS_"));
            Assert.Equal(new[] { "위도(LAT)\t경도(LNG)\t배터리(V)\tiBus.SwA\tiBus.SwC\tFailsafe", "37.5\t127.25\t11.5\t7\t2\t0\t" }, Log("GPS_"));
        }

        string[] Log(string prefix)
        {
            // Single requires exactly one log file per prefix, since one start and one stop were
            // clicked.
            return File.ReadAllLines(Directory.GetFiles(Dir + "/Sensor Log", prefix + "*.txt").Single());
        }

        [Fact]
        public void GraphPlotsTheChosenValuesAndEnlarges()
        {
            Connect();
            var pane = Ui.Get(() => C<ZedGraphControl>("GraphSensors").GraphPane);
            var line1 = C<PointPairList>("PointPairListSensors1");
            var line2 = C<PointPairList>("PointPairListSensors2");
            // The plot starts with a fixed Y range of −2000 to 2000.
            Assert.Equal(new[] { -2000.0, 2000 }, Ui.Get(() => new[] { pane.YAxis.Scale.Min, pane.YAxis.Scale.Max }));
            Check("radioButtonYawAndRef");
            Ui.Do(() =>
            {
                Assert.Equal(new[] { "Yaw Angle (Magnetic North)", "Yaw Setpoint" }, pane.CurveList.Select(c => c.Label.Text));
                // Choosing yaw with its setpoint relabels both curves and fixes the range at −5 to
                // 365.
                Assert.Equal(new[] { -5.0, 365 }, new[] { pane.YAxis.Scale.Min, pane.YAxis.Scale.Max });
            });
            Check("checkBoxAutoScale");
            Fc(Attitude(0, 0, 9000, 10, 0, 0, 9500, 0));
            Until(() => Ui.Get(() => line2.Count) == 1, "a plotted sample");
            Ui.Do(() =>
            {
                // With auto scale on, one sample of yaw 9000 and setpoint 9500 plots 90 and 95.
                // The expected bounds, 85.5 and 99.75, equal 90 × 0.95 and 95 × 1.05.
                Assert.Equal(new[] { 90.0, 95 }, new[] { line1[0].Y, line2[0].Y });
                Assert.Equal(new[] { 85.5, 99.75 }, new[] { pane.YAxis.Scale.Min, pane.YAxis.Scale.Max });
            });

            // With the graph off, a second frame must add no point. The 200 ms pause gives the
            // plotting thread time in which it could have added one.
            Check("radioButtonGraphOff");
            Fc(Attitude(0, 0, 9000, 20));
            Until(() => Text("labelAltitude") == "2", "second frame");
            Thread.Sleep(200);
            Assert.Equal(1, Ui.Get(() => line1.Count));

            // Enlarging the graph grows the GCS panel to 650 px, thickens the first curve to width
            // 2 and switches the button to its other caption.
            Click("btnGraphExpand");
            Assert.Equal(650, Ui.Get(() => C<Control>("panelGCSMenu").Height));
            Assert.Equal(2, C<LineItem>("LineItemSensors1").Line.Width);
            Assert.Equal("그래프 작게보기", Text("btnGraphExpand"));
        }

        [Fact]
        public void TerminalShowsAndSendsBytes()
        {
            Connect();
            Check("checkBoxEnableTerminal");
            Check("radioButtonRxHEX");
            Fc(new byte[] { 0x41, 0x0D, 0x42 });
            // The hex view shows each byte as two upper-case digits and a space. In the ASCII
            // view, 0x0D appears as the platform line break between 'A' and 'B'.
            Until(() => Text("textBoxSerialReceive") == "41 0D 42 ", "hex view");
            Click("buttonClearTextBox");
            Assert.Equal("", Text("textBoxSerialReceive"));
            Check("radioButtonRxASCII");
            Fc(new byte[] { 0x41, 0x0D, 0x42 });
            Until(() => Text("textBoxSerialReceive") == "A" + Environment.NewLine + "B", "ascii view");

            Set("textBoxSerialAsciiSend", "hi");
            Check("checkBoxAddNL");
            Click("btnSendData");
            // "hi" with add-newline sends 0x68 0x69 and a single 0x0A, not CR-LF.
            Assert.Equal(new byte[] { 0x68, 0x69, 0x0A }, Gs(3));
            Set("textBoxSerialAsciiSend", "");
            Click("btnSendData");
            // An empty message shows a warning and sends nothing.
            Assert.Equal(new[] { "보내려는 메시지에 문제가 있습니다." }, Ui.Boxes());
            NothingSent();

            Check("radioButtonTxHEX");
            // Switching to hex sending swaps which of the two send boxes is enabled.
            Assert.True(Ui.Get(() => C<Control>("textBoxSerialHexSend").Enabled && !C<Control>("textBoxSerialAsciiSend").Enabled));
        }

        [Fact]
        public void LanguageButtonSwitchesCaptions()
        {
            // The captions start in Korean, and each click of the language button switches all
            // three.
            string[] names = { "buttonLangSel", "label9", "linkLabel1" };
            Click("buttonLangSel");
            Assert.Equal(new[] { "Change to Korean", "Battery volt:", "STM32F4 Tutorial course" }, names.Select(Text));
            Click("buttonLangSel");
            Assert.Equal(new[] { "Change to English", "배터리 전압:", "STM32F4 따라하기 강좌보기" }, names.Select(Text));
        }

        [Fact]
        public void LicenceTextInTheCurrentLanguage()
        {
            // The licence opens once in Korean, then again after the switch to English. Its boxes
            // come back in that order, both under the same English header.
            Click("buttonLicense");
            Click("buttonLangSel");
            Click("buttonLicense");
            var texts = Ui.Boxes();
            Assert.Equal(2, texts.Length);
            Assert.All(texts, t => Assert.StartsWith("+++++ End User License Agreement V1.0 +++++", t));
            Assert.Contains("1. 본 소프트웨어는", texts[0]);
            Assert.Contains("1. This software is a GCS", texts[1]);
        }

        [Fact]
        public void MapZoomsMovesAndChangesType()
        {
            // The trackbar value is the zoom times 100, so 1500 gives zoom 15. Each zoom button
            // moves both by one level.
            Ui.Do(() => C<TrackBar>("trackBar1").Value = 1500);
            Assert.Equal(15, Ui.Get(() => Map.Zoom));
            Click("buttonZoomUp");
            Assert.Equal(new[] { 16.0, 1600 }, Ui.Get(() => new[] { Map.Zoom, C<TrackBar>("trackBar1").Value }));
            Click("buttonZoomDown");
            Assert.Equal(15, Ui.Get(() => Map.Zoom));

            Set("textBoxLat", "37.6");
            Set("textBoxLng", "127.1");
            // button8 centres the map on the typed coordinates. Text that does not parse shows a
            // format message instead.
            Click("button8");
            Assert.Equal(new PointLatLng(37.6, 127.1), Ui.Get(() => Map.Position));
            Set("textBoxLat", "north");
            Click("button8");
            Assert.StartsWith("incorrect coordinate format: ", Ui.Boxes().Single());

            var other = PickMapType();
            Assert.Same(other, Ui.Get(() => Map.MapProvider));
            // Changing the map type shows no box.
            Assert.Empty(Ui.Boxes());
        }

        [Fact]
        public void MarkersFollowClicksAndTurnRedOnHover()
        {
            var marker = C<GMapMarker>("currentMarker");
            var objects = C<GMapOverlay>("objects").Markers;
            // Each click is a left press and release at that map pixel, and button4 then drops a
            // marker there. The arrow ends at the last click, and each click adds a Google marker
            // and a rectangle marker to objects. The rectangles' positions become the polygon's
            // points.
            Point[] clicks = { new Point(100, 80), new Point(300, 80), new Point(200, 250) };
            foreach (var p in clicks)
            {
                Ui.Do(() =>
                {
                    Mouse("OnMouseDown", p, MouseButtons.Left);
                    Mouse("OnMouseUp", p, MouseButtons.Left);
                });
                Click("button4");
            }
            var rects = Ui.Get(() =>
            {
                var at = Map.FromLocalToLatLng(200, 250);
                Assert.Equal(at, marker.Position);
                // The tooltip gives latitude and longitude in N7 format with '.' as the separator.
                Assert.Equal("위도: " + at.Lat.ToString("N7", CultureInfo.InvariantCulture) + "\n경도: " + at.Lng.ToString("N7", CultureInfo.InvariantCulture), marker.ToolTipText);
                Assert.Equal(3, objects.OfType<GMarkerGoogle>().Count());
                return objects.OfType<GMapMarkerRect>().ToArray();
            });
            var polygon = C<GMapOverlay>("polygons").Polygons.Single();
            Assert.Equal(rects.Select(r => r.Position), polygon.Points);

            // In one go on the UI thread, so no move of the real pointer comes in between.
            Ui.Do(() =>
            {
                // Hovering over a corner reddens its rectangle. (200, 137) is about the centroid
                // of the triangle (100, 80), (300, 80), (200, 250), that is (200, 136.7), so it
                // lies inside the polygon: the polygon turns red and the corner goes back to blue.
                // (600, 400) is outside and brings back the polygon's default stroke.
                Mouse("OnMouseMove", clicks[0]);
                Assert.Equal(Color.Red, rects[0].Pen.Color);
                Mouse("OnMouseMove", new Point(200, 137));
                Assert.Equal(new[] { Color.Blue, Color.Red }, new[] { rects[0].Pen.Color, polygon.Stroke.Color });
                Mouse("OnMouseMove", new Point(600, 400));
                Assert.Equal(Color.MidnightBlue, polygon.Stroke.Color);
            });

            // button7 centres the map on the middle of the corners' bounding box, which is half of
            // max plus min on each axis, checked to 9 places.
            Click("button7");
            var lats = rects.Select(r => r.Position.Lat).ToArray();
            var lngs = rects.Select(r => r.Position.Lng).ToArray();
            var centre = Ui.Get(() => Map.Position);
            Assert.Equal((lats.Max() + lats.Min()) / 2, centre.Lat, 9);
            Assert.Equal((lngs.Max() + lngs.Min()) / 2, centre.Lng, 9);
            // button5 empties the objects overlay.
            Click("button5");
            Assert.Empty(objects);
        }

        void Mouse(string method, Point p, MouseButtons b = MouseButtons.None)
        {
            // A one-click mouse event with no wheel delta, at a map pixel.
            Raise(Map, method, new MouseEventArgs(b, 1, p.X, p.Y, 0));
        }

        [Fact]
        public void FindAPlace()
        {
            Set("textBoxGeo", "busan");
            // Enter in the place box looks up the name and centres the map on the result, which is
            // compared exactly.
            Key("textBoxGeo", '\r');
            Assert.Equal(new PointLatLng(35.1796, 129.0756), Ui.Get(() => Map.Position));
            Set("textBoxGeo", "Atlantis");
            Key("textBoxGeo", '\r');
            // An unknown name gives a box that includes the geocoder's status.
            Assert.Equal(new[] { "Geocoder can't find: 'Atlantis', reason: G_GEO_UNKNOWN_ADDRESS" }, Ui.Boxes());
        }

        [Fact]
        public void CacheExportsClearsImportsPrefetchesAndHosts()
        {
            Click("button11");
            // Prefetch without a selected area only asks for one.
            Assert.Equal(new[] { "Select map area holding ALT" }, Ui.Boxes());
            // Unticking the route cache box turns off all four of the manager's non-tile caches.
            Check("checkBoxUseRouteCache", false);
            var gm = Map.Manager;
            Assert.False(gm.UseRouteCache || gm.UseGeocoderCache || gm.UsePlacemarkCache || gm.UseDirectionsCache);

            // Online, as a start with an internet connection leaves it: painting caches tiles.
            gm.Mode = AccessMode.ServerAndCache;
            var web = new WebClient { Proxy = null };
            var p = Ui.Get(() => Map.Position);
            var t = Tile(p);
            // The local tile host URL for the zoom-17 tile under the map centre. A served tile
            // starts with the PNG signature bytes held in png.
            var tile = "http://localhost:8844/GoogleMap/17/" + t.X + "/" + t.Y + ".png";
            var file = Dir + "/tiles.gmdb";
            var png = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' };
            try
            {
                Click("button1");
                // button1 reloads the map. The status box reports when the tiles are written, and
                // the size box then shows one database under a megabyte.
                Until(() => Text("textBoxCacheStatus") == "all tiles saved!", "tiles to be saved");
                Assert.Equal("1 db in 00 MB", Text("textBoxCacheSize"));
                Check("checkBoxTileHost");
                // Ticking the host box also writes a Leaflet page into the cache folder.
                Assert.True(File.Exists(Map.CacheLocation + "leafletjs/gmap.html"));
                Assert.Equal(png, web.DownloadData(tile).Take(4));

                // The queued path is typed into the export dialog. The message's tile count and
                // path are captured so they can be compared with the import.
                Ui.Files.Enqueue(file);
                Click("button9");
                var exported = Regex.Match(Ui.Boxes().Single(), "^Complete! Exported ([1-9][0-9]*) tiles to (.*)$");
                Assert.Equal(file, exported.Groups[2].Value);

                // Offline from here, so the reload cannot fetch the tiles again.
                gm.Mode = AccessMode.CacheOnly;
                // button2 clears the cache after its confirmation box, which the watcher answers
                // with OK. After the reload by button1, the host answers 404 for the tile.
                Click("button2");
                Click("button1");
                Assert.Equal(new[] { "Are You sure?", "Done. Cache is clear." }, Ui.Boxes());
                var gone = Assert.Throws<WebException>(() => web.DownloadData(tile));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)gone.Response).StatusCode);

                Set("textBoxCacheStatus", "");
                Ui.Files.Enqueue(file);
                Click("button10");
                // The import reports the exported count as new tiles, since the cache was empty,
                // and the host serves the tile again.
                Assert.Equal(new[] { "Complete! Imported " + exported.Groups[1].Value + " new tiles from " + file }, Ui.Boxes());
                Until(() => Text("textBoxCacheStatus") == "all tiles saved!", "imported tiles to be saved");
                Assert.Equal(png, web.DownloadData(tile).Take(4));

                // An area of 2 x 2 tiles at zoom 17, prefetched online at that zoom only.
                gm.Mode = AccessMode.ServerAndCache;
                // Corners at the centres of tiles (x, y) and (x + 1, y + 1) bound a 2 × 2 block.
                // The RectLatLng is built from them through its non-public constructor.
                Ui.Do(() => typeof(GMapControl).GetProperty("SelectedArea").SetValue(Map, Activator.CreateInstance(typeof(RectLatLng),
                    BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { Corner(t.X, t.Y, 0.5), Corner(t.X + 1, t.Y + 1, 0.5) }, null)));
                // The answers are Yes to zoom 17, OK to its completion box and Cancel to the
                // zoom-18 question, which ends the prefetch after 4 of 4 tiles at 17.
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.OK);
                Ui.Answers.Enqueue(DialogResult.Cancel);
                Click("button11");
                Assert.Equal(new[] { "Ready ripp at Zoom = 17 ?", "Prefetch complete! 4 of 4 tiles ready at zoom 17.", "Ready ripp at Zoom = 18 ?" }, Ui.Boxes());

                Check("checkBoxTileHost", false);
                // With hosting off, the tile request fails.
                Assert.Throws<WebException>(() => web.DownloadData(tile));
            }
            finally
            {
                // This leaves the manager in the mode the start notice describes.
                gm.Mode = AccessMode.CacheOnly;
            }
        }

        // The zoom-17 tile that holds a point, and a point inside a tile (f: fraction of its side).
        static Point Tile(PointLatLng p)
        {
            // The usual Web Mercator tile index at zoom 17, with n = 131072 tiles a side. For
            // example, longitude 127.0 gives x = (307 / 360) × 131072 ≈ 111775.3, which is cut to
            // 111775.
            double n = 1 << 17, lat = p.Lat * Math.PI / 180;
            return new Point((int)((p.Lng + 180) / 360 * n), (int)((1 - Math.Log(Math.Tan(lat) + 1 / Math.Cos(lat)) / Math.PI) / 2 * n));
        }

        static PointLatLng Corner(int x, int y, double f)
        {
            double n = 1 << 17;
            // The inverse of Tile: it turns x + f and y + f back into longitude and latitude, so f
            // = 0.5 gives the tile's centre.
            return new PointLatLng(Math.Atan(Math.Sinh(Math.PI * (1 - 2 * (y + f) / n))) * 180 / Math.PI, (x + f) / n * 360 - 180);
        }

        [Fact]
        public void PanelCaptionsExpandAndCollapse()
        {
            var gcs = C<BSE.Windows.Forms.Panel>("panelGCSMenu");
            var terminal = C<CheckBox>("checkBoxEnableTerminal");
            Check("checkBoxEnableTerminal");
            // Clicking the GCS caption collapses the panel, changes its caption and unticks Enable
            // Terminal. A second click expands it again.
            Click("panelGCSMenu");
            Assert.Equal(new object[] { false, "GCS Menu (Click to expand)", false }, Ui.Get(() => new object[] { gcs.Expand, gcs.Text, terminal.Checked }));
            Click("panelGCSMenu");
            Assert.Equal(new object[] { true, "GCS Menu (Click to hide)" }, Ui.Get(() => new object[] { gcs.Expand, gcs.Text }));

            // The map menu caption switches between expanded and collapsed in the same way.
            Click("panelMapMenu");
            Assert.False(Ui.Get(() => C<BSE.Windows.Forms.Panel>("panelMapMenu").Expand));
            Click("panelMapMenu");
            Assert.True(Ui.Get(() => C<BSE.Windows.Forms.Panel>("panelMapMenu").Expand));

            // The PID gain and sensor graph panels also untick Enable Terminal.
            string[] gcsPanels = { "xPanderPanelComPort", "xPanderPanelPIDGainSetup", "xPanderPanelFCSensorGraph" };
            string[] mapPanels = { "xPanderPanelMain", "xPanderPanelCache" };
            foreach (var set in new[] { gcsPanels, mapPanels })
            {
                foreach (var p in set.Reverse())
                {
                    Check("checkBoxEnableTerminal");
                    Click(p);
                    // Within each set, only the clicked panel is left expanded.
                    Assert.Equal(set.Select(q => q == p), Ui.Get(() => set.Select(q => C<BSE.Windows.Forms.Panel>(q).Expand).ToArray()));
                    Assert.Equal(p != "xPanderPanelPIDGainSetup" && p != "xPanderPanelFCSensorGraph", Ui.Get(() => terminal.Checked));
                }
            }
        }

        [Fact]
        public void CloseSavesGainsAndStopsEverything()
        {
            Connect();
            Click("buttonFileSave");
            Set("textBoxGainYawRateD", "2.5");
            // The threads are taken before Close so that their end can still be polled once the
            // form is gone.
            var threads = new[] { C<Thread>("ThreadDrawGraph"), C<Thread>("ThreadGetAHRS") };
            Close();
            Until(() => threads.All(t => !t.IsAlive), "the graph and reader threads to stop");
            Assert.False(C<SerialPort>("serialPort").IsOpen);
            // A closed StreamWriter reports a null BaseStream, so this shows that both sensor logs
            // were closed.
            Assert.Null(C<StreamWriter>("swSensorData").BaseStream);
            Assert.Null(C<StreamWriter>("swSensorData2").BaseStream);
            // Index 17 is the last of the 18 gains, yaw rate D, saved from its box at close.
            Assert.Equal("2.5", File.ReadAllLines(Dir + "/Gain Log/Latest.ini")[17]);
        }
    }
}

/*
 * Holds the main form's handlers for map-cache buttons, marker tools, zoom and the tile host, plus
 * the flight-controller serial link. A reader thread runs GetFCData, which pulls bytes one at a
 * time and hands each to the UI thread through Invoke. There a small state machine assembles
 * 20-byte frames that start with 'F','C' and end in a checksum, then decodes them into FCData, the
 * labels, the map markers, the alarm sounds and the optional log files. A second thread,
 * DrawGraph, polls the IsNewDataReceivedSensors and NewDataFrameId values that the decoder sets
 * and plots frame-16 samples on the ZedGraph pane. initClosePort undoes the connection: it closes
 * the port, resets the controls and ends both threads.
 */
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using ZedGraph;
using System.Drawing.Printing;
using Demo.WindowsForms.CustomMarkers;
using System.Diagnostics;
using System.Linq;
using System.Timers;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.ToolTips;

namespace Demo.WindowsForms
{
    public partial class MainForm : Form
    {

        private void button2_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers OK; Cancel or closing the box leaves the
            // cache untouched.
            if (MessageBox.Show("Are You sure?", "Clear GMap.NET cache?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The cutoff is the current moment, so every tile stored before now is
                    // removed, and the null type applies no map-type filter. Any failure is
                    // reported in a message box and does not end the handler.
                    MainMap.Manager.PrimaryCache.DeleteOlderThan(DateTime.Now, null);
                    MessageBox.Show("Done. Cache is clear.");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // Both markers are placed where currentMarker stands when the button is pressed, so
            // later moves of currentMarker do not move them.
            GMarkerGoogle marker = new GMarkerGoogle(currentMarker.Position, GMarkerGoogleType.green_pushpin);
            GMapMarkerRect CurrentRectMarker = new GMapMarkerRect(currentMarker.Position);
            objects.Markers.Add(marker);
            objects.Markers.Add(CurrentRectMarker);
            // Runs only after both markers are in the objects overlay, so the regenerated polygon
            // includes the new point.
            RegeneratePolygon();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Empties only the objects overlay; markers in the polygons and currentPositionMarker
            // overlays stay.
            objects.Markers.Clear();
        }

        private void checkBoxCurrentMarker_CheckedChanged(object sender, EventArgs e)
        {
            currentMarker.IsVisible = checkBoxCurrentMarker.Checked;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Fits the view to the overlay whose id is "objects", the same overlay the marker
            // buttons fill.
            MainMap.ZoomAndCenterMarkers("objects");
        }

        private void button9_Click(object sender, EventArgs e)
        {
            MainMap.ShowExportDialog();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            MainMap.ShowImportDialog();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // The selection is made on the map by holding ALT, which MainMap_KeyUp tracks; an
            // empty area skips the prefetch and shows the hint in the else branch instead.
            RectLatLng area = MainMap.SelectedArea;
            if (!area.IsEmpty)
            {
                // Starts at the current zoom with any fraction dropped and asks once for each
                // level up to MaxZoom. For example, at zoom 12.6 with MaxZoom 14 the user is asked
                // for levels 12, 13 and 14.
                for (int i = (int)MainMap.Zoom; i <= MainMap.MaxZoom; i++)
                {
                    DialogResult res = MessageBox.Show("Ready ripp at Zoom = " + i + " ?", "GMap.NET",
                         MessageBoxButtons.YesNoCancel);
                    switch (res)
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            {
                                // The prefetcher is built and disposed for each level the user
                                // confirms, so every level gets its own run and dialog.
                                using (TilePrefetcher obj = new TilePrefetcher())
                                {
                                    obj.Overlay = objects;
                                    // In cache-only mode the tile order is not shuffled, and the
                                    // two trailing arguments to Start are both zero; otherwise
                                    // they are 100 and 1.
                                    obj.Shuffle = MainMap.Manager.Mode != AccessMode.CacheOnly;
                                    obj.Owner = this;
                                    obj.ShowCompleteMessage = true;
                                    obj.Start(area, i, MainMap.MapProvider, MainMap.Manager.Mode == AccessMode.CacheOnly ? 0 : 100,
                                        MainMap.Manager.Mode == AccessMode.CacheOnly ? 0 : 1);
                                }
                            }
                            break;

                        case System.Windows.Forms.DialogResult.No:
                            // No skips this level only, and the loop moves on to the next zoom;
                            // Cancel leaves the whole handler, so no further levels are offered.
                            continue;

                        case System.Windows.Forms.DialogResult.Cancel:
                            return;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Select map area holding ALT", "GMap.NET", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }

        private void MainMap_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The flag is cleared on every key release and set again only when Alt is still held
            // as a modifier at that moment.
            IsKeyDown = false;
            if (e.Modifiers == Keys.Alt)
            {
                IsKeyDown = true;
            }
        }

        private void buttonZoomUp_Click(object sender, EventArgs e)
        {
            // Drops any fraction before adding one, so 5.3 becomes 6 and 5 becomes 6.
            MainMap.Zoom = ((int)MainMap.Zoom) + 1;
        }

        private void buttonZoomDown_Click(object sender, EventArgs e)
        {
            // Adding 0.99 before truncating rounds a fractional zoom up, so the step down lands on
            // the integer just below it: 5.3 gives 6 - 1 = 5, and 5 gives 5 - 1 = 4.
            MainMap.Zoom = ((int)(MainMap.Zoom + 0.99)) - 1;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder is joined straight onto CacheLocation, so that path must already end
                // in a separator for the selection to point inside it. The /select switch makes
                // Explorer open the parent folder with TileDBv5 highlighted.
                string argument = "/select, \"" + MainMap.CacheLocation + "TileDBv5\"";

                System.Diagnostics.Process.Start("explorer.exe", argument);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to open: " + ex.Message, "GMap.NET", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void checkBoxTileHost_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTileHost.Checked)
            {
                try
                {
                    // If either this call or the Leaflet extraction throws, the error is shown,
                    // but the checkbox stays checked.
                    MainMap.Manager.EnableTileHost(8844);
                    TryExtractLeafletjs();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("EnableTileHost: " + ex.Message, "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
            else
            {
                // Unchecking always calls DisableTileHost, whether or not enabling had succeeded.
                MainMap.Manager.DisableTileHost();
            }
        }

        /// <summary>
        /// Meant to run on its own thread (ThreadGetAHRS). It loops while the port is open and
        /// waits in 1 ms sleeps until a byte is available. It reads exactly one byte into
        /// RxBufByte[0] and handles it on the UI thread. Invoke blocks until that delegate returns,
        /// so RxBufByte and RxBuf are never overwritten by the next read while the UI code is still
        /// using them. Any exception, such as a read on a port that was just closed, falls into the
        /// empty catch and ends the method quietly.
        /// </summary>
        public void GetFCData()
        {
            try
            {
                while (this.serialPort.IsOpen)
                {
                    while (serialPort.BytesToRead == 0)
                    {
                        Thread.Sleep(1);
                    }
                    this.serialPort.Read(this.RxBufByte, 0, 1);
                    // Mono's controls may be touched only on the UI thread, so the work is done there.
                    Invoke((MethodInvoker)delegate
                    {

                    // The terminal echo sees every byte, framed or not. In text mode a CR LF pair
                    // therefore produces two line breaks.
                    if (checkBoxEnableTerminal.Checked)
                    {
                        if (radioButtonRxHEX.Checked == true)
                            textBoxSerialReceive.AppendText(RxBufByte[0].ToString("X2") + " ");
                        else
                        {
                            if (RxBufByte[0] == 10 || RxBufByte[0] == 13)
                                textBoxSerialReceive.AppendText(Environment.NewLine);
                            else
                                textBoxSerialReceive.AppendText((Char)RxBufByte[0] + "");
                        }
                    }

                    // Reset for any received byte, valid frame or not. It tells the comm-check
                    // code that the link is alive.
                    CommCount = 0;

                    IsCommReceived = true;

                    // RxCount is the index of the next byte in RxBuf. Index 0 must be 'F' and
                    // index 1 must be 'C', or the count restarts. Indexes 2 to 18 fall to the
                    // default branch, which stores the byte and advances. Index 19 is the checksum
                    // byte. For the frame F C 16 followed by sixteen payload bytes and a checksum,
                    // the payload lands at offsets 3 to 18.
                    switch (RxCount)
                    {
                        case 0:
                            this.RxBuf[0] = this.RxBufByte[0];
                            if (this.RxBuf[0] == 'F')
                                RxCount++;
                            break;

                        case 1:
                            this.RxBuf[1] = this.RxBufByte[0];
                            // A wrong second byte restarts at index 0 without rechecking that byte
                            // as a new 'F', so "FFC" is not recognised as a header.
                            if (this.RxBuf[1] == 'C')
                                RxCount++;
                            else
                                RxCount = 0;
                            break;
                        // The default branch comes before case 19 in the text, but C# matches
                        // cases by value, so 19 still reaches its own branch.
                        default:
                            this.RxBuf[RxCount++] = this.RxBufByte[0];
                            break;
                        case 19:
                            Control.CheckForIllegalCrossThreadCalls = false;
                            this.RxBuf[RxCount] = this.RxBufByte[0];
                            // The expected checksum starts at 0xFF and subtracts bytes 0 to 18,
                            // header included. It must equal byte 19 for the frame to be used.
                            chksum = 0xFF;
                            for (int i = 0; i < 19; i++)
                                chksum -= RxBuf[i];
                            if (RxBuf[RxCount] == chksum)
                            {
                                Control.CheckForIllegalCrossThreadCalls = false;
                                switch (RxBuf[2])
                                {
                                    case 0: // 'PID Gain Value Roll          Angular Velocity (inner)'
                                        Control.CheckForIllegalCrossThreadCalls = false;
                                        textBoxReceivedGainRollInnerP.Text = BitConverter.ToSingle(RxBuf, 3).ToString();
                                        textBoxReceivedGainRollInnerI.Text = BitConverter.ToSingle(RxBuf, 7).ToString();
                                        textBoxReceivedGainRollInnerD.Text = BitConverter.ToSingle(RxBuf, 11).ToString();
                                        break;
                                    case 1: // 'PID Gain Value Roll          Angles (outer)'
                                        Control.CheckForIllegalCrossThreadCalls = false;
                                        textBoxReceivedGainRollOuterP.Text = BitConverter.ToSingle(RxBuf, 3).ToString();
                                        textBoxReceivedGainRollOuterI.Text = BitConverter.ToSingle(RxBuf, 7).ToString();
                                        textBoxReceivedGainRollOuterD.Text = BitConverter.ToSingle(RxBuf, 11).ToString();
                                        break;
                                    case 2: //'PID Gain Value Pitch         Angular Velocity (inner)'
                                        Control.CheckForIllegalCrossThreadCalls = false;
                                        textBoxReceivedGainPitchInnerP.Text = BitConverter.ToSingle(RxBuf, 3).ToString();
                                        textBoxReceivedGainPitchInnerI.Text = BitConverter.ToSingle(RxBuf, 7).ToString();
                                        textBoxReceivedGainPitchInnerD.Text = BitConverter.ToSingle(RxBuf, 11).ToString();
                                        break;
                                    case 3: //'PID Gain Value Pitch         Angles (outer)'
                                        Control.CheckForIllegalCrossThreadCalls = false;
                                        textBoxReceivedGainPitchOuterP.Text = BitConverter.ToSingle(RxBuf, 3).ToString();
                                        textBoxReceivedGainPitchOuterI.Text = BitConverter.ToSingle(RxBuf, 7).ToString();
                                        textBoxReceivedGainPitchOuterD.Text = BitConverter.ToSingle(RxBuf, 11).ToString();
                                        break;
                                    case 4: //'PID Gain Value Yaw          Angle'
                                        Control.CheckForIllegalCrossThreadCalls = false;
                                        textBoxReceivedGainYawAngleP.Text = BitConverter.ToSingle(RxBuf, 3).ToString();
                                        textBoxReceivedGainYawAngleI.Text = BitConverter.ToSingle(RxBuf, 7).ToString();
                                        textBoxReceivedGainYawAngleD.Text = BitConverter.ToSingle(RxBuf, 11).ToString();
                                        break;
                                    case 5: //'PID Gain Value Yaw          Rate'
                                        Control.CheckForIllegalCrossThreadCalls = false;
                                        textBoxReceivedGainYawRateP.Text = BitConverter.ToSingle(RxBuf, 3).ToString();
                                        textBoxReceivedGainYawRateI.Text = BitConverter.ToSingle(RxBuf, 7).ToString();
                                        textBoxReceivedGainYawRateD.Text = BitConverter.ToSingle(RxBuf, 11).ToString();
                                        break;
                                    case 16:
                                        // Each field is two bytes, read in the machine's byte
                                        // order by BitConverter and scaled down. Angles are
                                        // divided by 100 and altitude by 10, so a raw 1234 gives
                                        // 12.34 degrees and a raw 1234 altitude gives 123.4. Yaw
                                        // and its reference are read unsigned, so they are never
                                        // negative.
                                        FCData.RollPosition = (float)(BitConverter.ToInt16(RxBuf, 3) / 100.0);
                                        FCData.PitchPosition = (float)(BitConverter.ToInt16(RxBuf, 5) / 100.0);
                                        FCData.YawPosition = (float)(BitConverter.ToUInt16(RxBuf, 7) / 100.0);
                                        FCData.Barometer = (float)(BitConverter.ToInt16(RxBuf, 9) / 10.0);
                                        FCData.RefRollPosition = (float)(BitConverter.ToInt16(RxBuf, 11) / 100.0);
                                        FCData.RefPitchPosition = (float)(BitConverter.ToInt16(RxBuf, 13) / 100.0);
                                        FCData.RefYawPosition = (float)(BitConverter.ToUInt16(RxBuf, 15) / 100.0);
                                        FCData.RefBarometer = (float)(BitConverter.ToInt16(RxBuf, 17) / 10.0);

                                        // Called before anything else changes RxBuf, because
                                        // SaveFile picks its writer from RxBuf[2].
                                        if (IsFileSaving)
                                            SaveFile();

                                        // DrawGraph reads this copy of the id, paired with the
                                        // flag set next.
                                        NewDataFrameId = RxBuf[2];
                                        IsNewDataReceivedSensors = true;

                                        RotateAngle = FCData.YawPosition;

                                        // Starts from a fresh copy of the unrotated image each
                                        // time, so rotations do not build up from frame to frame;
                                        // the copy is freed once rotated.
                                        Bitmap previousDroneMarker = bitmapDroneMarker;
                                        using (Bitmap copy = new Bitmap(imageDroneMarker))
                                            bitmapDroneMarker = this.rotateImage(copy, RotateAngle);

                                        // The marker uses the latest CurrentLatLng, which only
                                        // frame 17 updates, so the icon turns with each attitude
                                        // frame but moves only when a position frame arrives.
                                        GMarkerGoogle currentPosition = new GMarkerGoogle(CurrentLatLng, bitmapDroneMarker);
                                        if (currentPositionMarker.Markers.Count != 0)
                                            currentPositionMarker.Markers.Clear();
                                        // The old icon's rotated bitmap is no longer drawn.
                                        previousDroneMarker?.Dispose();
                                        // The tooltip language follows the language setting. If it
                                        // matches neither KOR nor ENG, the tooltip stays unset.
                                        // Coordinates are shown with seven decimals ("N7").
                                        if (language == KOR)
                                            currentPosition.ToolTipText = "고도: " + FCData.Barometer.ToString() + " M\n위도: " + FCData.Latitude.ToString("N7") + "\n경도: " + FCData.Longitude.ToString("N7");
                                        else if (language == ENG)
                                            currentPosition.ToolTipText = "Alt: " + FCData.Barometer.ToString() + " M\nLat: " + FCData.Latitude.ToString("N7") + "\nLng: " + FCData.Longitude.ToString("N7");
                                        currentPosition.ToolTipMode = MarkerTooltipMode.Always;
                                        currentPositionMarker.Markers.Add(currentPosition);

                                        labelAltitude.Text = FCData.Barometer.ToString();
                                        break;
                                    case 17:
                                        // Latitude and longitude come as signed 32-bit integers in
                                        // units of 1e-7 degree, so a raw 375000000 gives 37.5.
                                        // Battery is an unsigned 16-bit value in hundredths, so a
                                        // raw 1180 gives 11.80.
                                        FCData.Latitude = ((double)BitConverter.ToInt32(RxBuf, 3)) / 10000000;
                                        FCData.Longitude = ((double)BitConverter.ToInt32(RxBuf, 7)) / 10000000;
                                        FCData.Battery = (float)(BitConverter.ToUInt16(RxBuf, 11) / 100.0);
                                        FCData.iBus_SwA = RxBuf[13];
                                        FCData.iBus_SwC = RxBuf[14];
                                        FCData.iBus_FailSafe = RxBuf[15];
                                        FCData.HomePosFlag = RxBuf[16];

                                        CurrentLatLng = new PointLatLng(FCData.Latitude, FCData.Longitude);

                                        if (IsFileSaving)
                                            SaveFile();

                                        if (FCData.iBus_FailSafe != 0)
                                        {
                                            // The isPlayingFailsafe flag keeps the looping sound
                                            // from restarting on every failsafe frame. The
                                            // checkbox only stops a new start: a sound already
                                            // playing continues until a frame reports failsafe as
                                            // zero.
                                            if (!checkBoxFailSafeAlertOff.Checked && !isPlayingFailsafe)
                                            {
                                                isPlayingFailsafe = true;
                                                FailSafeAlert.PlayLooping();
                                            }
                                        }
                                        else
                                        {
                                            if (isPlayingFailsafe)
                                            {
                                                isPlayingFailsafe = false;
                                                FailSafeAlert.Stop();
                                            }
                                        }

                                        Control.CheckForIllegalCrossThreadCalls = false;

                                        labelBattery.Text = FCData.Battery.ToString("N2");
                                        // The colour bands follow the voltage: above 11 is green,
                                        // above 10 up to 11 is orange, and 10 or below is red. For
                                        // example, 10.50 shows orange.
                                        if (FCData.Battery > 11)
                                            labelBattery.BackColor = Color.Green;
                                        else if (FCData.Battery > 10)
                                            labelBattery.BackColor = Color.Orange;
                                        else
                                            labelBattery.BackColor = Color.Red;

                                        labelSWA.Text = FCData.iBus_SwA.ToString();
                                        labelSWC.Text = FCData.iBus_SwC.ToString();
                                        if (FCData.iBus_FailSafe != 0)
                                        {
                                            labelFailSafe.Text = "Warning!!! Failsafe Activated!!!!!(" + FCData.iBus_FailSafe.ToString() + ")";
                                            labelFailSafe.BackColor = Color.Red;
                                        }
                                        else
                                        {
                                            labelFailSafe.Text = "-";
                                            labelFailSafe.BackColor = Color.Green;
                                        }

                                        // Centers the map once, on the first position frame after
                                        // IsFirstGPS is set; later frames move the map only when
                                        // checkBoxDroneCenterFix is checked.
                                        if (IsFirstGPS == true)
                                        {
                                            IsFirstGPS = false;
                                            this.MainMap.Position = new PointLatLng(FCData.Latitude, FCData.Longitude);
                                        }

                                        CurrentLatLng = new PointLatLng(FCData.Latitude, FCData.Longitude);

                                        // A flag of 1 stores the current position as home and
                                        // clears the polygons overlay down to the single home
                                        // marker. Because this repeats for every frame with the
                                        // flag set, the trail restarts each time.
                                        if (FCData.HomePosFlag == 1)
                                        {
                                            IsSetHome = true;
                                            GMarkerGoogle home = new GMarkerGoogle(CurrentLatLng, GMarkerGoogleType.yellow_big_pause);
                                            HomeLatLng = CurrentLatLng;
                                            polygons.Clear();
                                            polygons.Markers.Add(home);
                                            homeMarker = home;
                                        }
                                        else
                                        {
                                            IsSetHome = false;
                                            GMarkerGoogle droneLocation = new GMarkerGoogle(CurrentLatLng, GMarkerGoogleType.blue_dot);
                                            polygons.Markers.Add(droneLocation);
                                            // Uses the spherical law of cosines with a 6371 km
                                            // Earth radius, times 1000 to give meters. Math.Min
                                            // clamps rounding just above 1, which would make Acos
                                            // return NaN when home and drone nearly coincide.
                                            // Until a home frame has arrived, HomeLatLng keeps
                                            // whatever value it was given before.
                                            DistanceToHome = Math.Acos(Math.Min(1, Math.Sin(HomeLatLng.Lat * DEGTORAD) * Math.Sin(FCData.Latitude * DEGTORAD) + Math.Cos(HomeLatLng.Lat * DEGTORAD) * Math.Cos(FCData.Latitude * DEGTORAD) * Math.Cos((HomeLatLng.Lng - FCData.Longitude) * DEGTORAD))) * 6371 * 1000;
                                            // The label turns green only here, for a positive
                                            // distance. Nothing in this method sets any other
                                            // colour.
                                            if (DistanceToHome > 0)
                                                labelDistToHome.BackColor = Color.Green;
                                            labelDistToHome.Text = DistanceToHome.ToString("N2");
                                        }

                                        // Caps the trail at 20 markers: once a frame adds the 21st
                                        // marker, the oldest one is dropped, but never the home
                                        // marker that stands first.
                                        if (polygons.Markers.Count > 20)
                                            polygons.Markers.RemoveAt(polygons.Markers.First() == homeMarker ? 1 : 0);

                                        // When the checkbox is checked, this follows the drone on
                                        // every position frame, overriding any panning done by the
                                        // user.
                                        if (checkBoxDroneCenterFix.Checked)
                                        {
                                            MainMap.Position = new PointLatLng(FCData.Latitude, FCData.Longitude);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                                IsNewDataReceivedSensors = false;
                            // The count restarts after every checksum byte, good or bad, so the
                            // next byte must be a fresh 'F'.
                            RxCount = 0;
                            break;
                    }
                    });
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Appends one tab-separated line per decoded frame, choosing the writer by the frame id in
        /// RxBuf[2]. Frame 16 goes to swSensorData and frame 17 to swSensorData2, and other ids
        /// write nothing. Every line ends in a trailing tab. The frame-17 line leaves out
        /// HomePosFlag. Both writers must be open whenever IsFileSaving is set.
        /// </summary>
        public void SaveFile()
        {
            switch (RxBuf[2])
            {
                case 16:
                    // Values are formatted with the current culture's ToString, so the decimal
                    // separator in the file follows the machine's settings.
                    swSensorData.WriteLine(FCData.RollPosition.ToString()
                        + "\t" + FCData.PitchPosition.ToString()
                        + "\t" + FCData.YawPosition.ToString()
                        + "\t" + FCData.Barometer.ToString()
                        + "\t" + FCData.RefRollPosition.ToString()
                        + "\t" + FCData.RefPitchPosition.ToString()
                        + "\t" + FCData.RefYawPosition.ToString()
                        + "\t" + FCData.RefBarometer.ToString()
                        + "\t");
                    break;
                case 17:
                    swSensorData2.WriteLine(FCData.Latitude.ToString()
                        + "\t" + FCData.Longitude.ToString()
                        + "\t" + FCData.Battery.ToString()
                        + "\t" + FCData.iBus_SwA.ToString()
                        + "\t" + FCData.iBus_SwC.ToString()
                        + "\t" + FCData.iBus_FailSafe.ToString()
                        + "\t");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs forever on its own thread (ThreadDrawGraph) and ends only when it is aborted. While
        /// the graph is off, or no new sample is flagged, it sleeps 1 ms and checks again.
        /// Otherwise it moves all the work onto the UI thread. Only the frame-16 decoder sets the
        /// flag and a bad checksum clears it, so only attitude frames add points.
        /// </summary>
        public void DrawGraph()
        {
            while (true)
            {
                if (radioButtonGraphOff.Checked)
                {
                    Thread.Sleep(1);
                    continue;
                }
                if (!IsNewDataReceivedSensors)
                {
                    Thread.Sleep(1);
                    continue;
                }

                // Mono's controls may be touched only on the UI thread, so the work is done there.
                Invoke((MethodInvoker)delegate
                {
                // Cleared on the UI thread before plotting, so a flag set by the next frame after
                // this point is kept for the next pass.
                IsNewDataReceivedSensors = false;
                // The id of the frame that set the flag, not RxBuf[2], which may already hold the
                // next frame's id.
                switch (NewDataFrameId)
                {
                    case 16:
                        // The first line takes the primary value for the selected mode. Roll modes
                        // use roll, pitch modes use pitch, yaw modes use yaw, and altitude modes
                        // use the barometer. If no radio button is checked, it plots 0.
                        line1 = radioButtonRoll.Checked ? FCData.RollPosition :
                            radioButtonPitch.Checked ? FCData.PitchPosition :
                            radioButtonYaw.Checked ? FCData.YawPosition :
                            radioButtonRollPitch.Checked ? FCData.RollPosition :
                            radioButtonAlt.Checked ? FCData.Barometer :
                            radioButtonRollAndRef.Checked ? FCData.RollPosition :
                            radioButtonPitchAndRef.Checked ? FCData.PitchPosition :
                            radioButtonYawAndRef.Checked ? FCData.YawPosition :
                            radioButtonAltAndRef.Checked ? FCData.Barometer : 0;
                        PointPairListSensors1.Add(SampleCount,
                            line1);
                        if (checkBoxAutoScale.Checked)
                        {
                            // Autoscale pads each bound by 5% of its own magnitude. A maximum of
                            // 20 gives 21, and a minimum of -10 gives -10.5. A bound of exactly 0
                            // gets no padding.
                            Line1Max = PointPairListSensors1.Max(e => e.Y);
                            Line1Min = PointPairListSensors1.Min(e => e.Y);
                            GraphPaneSensors.YAxis.Scale.Max = Line1Max + Math.Abs(Line1Max) * 0.05;
                            GraphPaneSensors.YAxis.Scale.Min = Line1Min - Math.Abs(Line1Min) * 0.05;
                        }

                        // The second line exists only in the two-line modes. RollPitch pairs roll
                        // with pitch, and each "AndRef" mode pairs a value with its reference.
                        line2 = radioButtonRollPitch.Checked ? FCData.PitchPosition :
                            radioButtonRollAndRef.Checked ? FCData.RefRollPosition :
                            radioButtonPitchAndRef.Checked ? FCData.RefPitchPosition :
                            radioButtonYawAndRef.Checked ? FCData.RefYawPosition :
                            radioButtonAltAndRef.Checked ? FCData.RefBarometer : 0;
                        if (radioButtonRollPitch.Checked || radioButtonRollAndRef.Checked || radioButtonPitchAndRef.Checked || radioButtonYawAndRef.Checked || radioButtonAltAndRef.Checked)
                        {
                            PointPairListSensors2.Add(SampleCount,
                            line2);
                            if (checkBoxAutoScale.Checked)
                            {
                                Line2Max = PointPairListSensors2.Max(e => e.Y);
                                Line2Min = PointPairListSensors2.Min(e => e.Y);
                                // With two lines, the axis takes the larger padded maximum and the
                                // smaller padded minimum, so both curves stay in view. This
                                // replaces the single-line bounds set just above.
                                GraphPaneSensors.YAxis.Scale.Max = (Line1Max > Line2Max ? Line1Max + Math.Abs(Line1Max) * 0.05 : Line2Max + Math.Abs(Line2Max) * 0.05);
                                GraphPaneSensors.YAxis.Scale.Min = (Line1Min < Line2Min ? Line1Min - Math.Abs(Line1Min) * 0.05 : Line2Min - Math.Abs(Line2Min) * 0.05);
                            }
                        }
                        // The x value keeps rising for every sample and is never reset here, so
                        // the points stay ordered on the x axis.
                        SampleCount++;
                        break;
                }

                // Runs on every pass, not only for frame 16. Each pass removes at most one old
                // point, which holds each list at MaxSampleCount because at most one point is
                // added per pass.
                if (PointPairListSensors1.Count > MaxSampleCount)
                    PointPairListSensors1.RemoveAt(0);
                if (PointPairListSensors2.Count > MaxSampleCount)
                    PointPairListSensors2.RemoveAt(0);
                // Slides the x window to the newest MaxSampleCount samples. With MaxSampleCount
                // 100 and SampleCount 150, the axis spans 50 to 149.
                if (SampleCount > MaxSampleCount)
                {
                    GraphPaneSensors.XAxis.Scale.Min = SampleCount - MaxSampleCount;
                    GraphPaneSensors.XAxis.Scale.Max = SampleCount - 1;
                }

                GraphSensors.Invalidate();
                // AxisChange recomputes the axes from the new scale and data; Invalidate queues
                // the repaint.
                GraphSensors.AxisChange();
                });
            }
        }

        /// <summary>
        /// Runs the same plotting steps on the caller's thread, with no flag check. It takes the
        /// frame id straight from RxBuf[2], so it must be called while that buffer still holds the
        /// frame just decoded.
        /// </summary>
        private void DrawGraphWithNoThread()
        {
            if (radioButtonGraphOff.Checked)
                return;

            switch (RxBuf[2])
            {
                case 16:
                    line1 = radioButtonRoll.Checked ? FCData.RollPosition :
                        radioButtonPitch.Checked ? FCData.PitchPosition :
                        radioButtonYaw.Checked ? FCData.YawPosition :
                        radioButtonRollPitch.Checked ? FCData.RollPosition :
                        radioButtonAlt.Checked ? FCData.Barometer :
                        radioButtonRollAndRef.Checked ? FCData.RollPosition :
                        radioButtonPitchAndRef.Checked ? FCData.PitchPosition :
                        radioButtonYawAndRef.Checked ? FCData.YawPosition :
                        radioButtonAltAndRef.Checked ? FCData.Barometer : 0;
                    // Gives the same line choice and 5% autoscale as DrawGraph, so a change to one
                    // should be matched in the other.
                    PointPairListSensors1.Add(SampleCount,
                        line1);
                    if (checkBoxAutoScale.Checked)
                    {
                        Line1Max = PointPairListSensors1.Max(e => e.Y);
                        Line1Min = PointPairListSensors1.Min(e => e.Y);
                        GraphPaneSensors.YAxis.Scale.Max = Line1Max + Math.Abs(Line1Max) * 0.05;
                        GraphPaneSensors.YAxis.Scale.Min = Line1Min - Math.Abs(Line1Min) * 0.05;
                    }

                    line2 = radioButtonRollPitch.Checked ? FCData.PitchPosition :
                        radioButtonRollAndRef.Checked ? FCData.RefRollPosition :
                        radioButtonPitchAndRef.Checked ? FCData.RefPitchPosition :
                        radioButtonYawAndRef.Checked ? FCData.RefYawPosition :
                        radioButtonAltAndRef.Checked ? FCData.RefBarometer : 0;
                    if (radioButtonRollPitch.Checked || radioButtonRollAndRef.Checked || radioButtonPitchAndRef.Checked || radioButtonYawAndRef.Checked || radioButtonAltAndRef.Checked)
                    {
                        PointPairListSensors2.Add(SampleCount,
                        line2);
                        if (checkBoxAutoScale.Checked)
                        {
                            Line2Max = PointPairListSensors2.Max(e => e.Y);
                            Line2Min = PointPairListSensors2.Min(e => e.Y);
                            GraphPaneSensors.YAxis.Scale.Max = (Line1Max > Line2Max ? Line1Max + Math.Abs(Line1Max) * 0.05 : Line2Max + Math.Abs(Line2Max) * 0.05);
                            GraphPaneSensors.YAxis.Scale.Min = (Line1Min < Line2Min ? Line1Min - Math.Abs(Line1Min) * 0.05 : Line2Min - Math.Abs(Line2Min) * 0.05);
                        }
                    }
                    SampleCount++;
                    break;
            }

            // As in DrawGraph, the lists are trimmed and the x window slides on every call, even
            // when RxBuf[2] is not 16.
            if (PointPairListSensors1.Count > MaxSampleCount)
                PointPairListSensors1.RemoveAt(0);
            if (PointPairListSensors2.Count > MaxSampleCount)
                PointPairListSensors2.RemoveAt(0);
            if (SampleCount > MaxSampleCount)
            {
                GraphPaneSensors.XAxis.Scale.Min = SampleCount - MaxSampleCount;
                GraphPaneSensors.XAxis.Scale.Max = SampleCount - 1;
            }

            GraphSensors.Invalidate();
            GraphSensors.AxisChange();
        }

        /// <summary>
        /// Tears down the connection in order. It closes the port first, which makes the reader's
        /// loop leave by itself. Then it puts the port-selection controls back and disables every
        /// send, request and save button. Then it ends both worker threads and stops the comm timer
        /// and all three alarm sounds. ThreadGetAHRS, ThreadDrawGraph and timerCheckComm are used
        /// without null checks, so they must already exist.
        /// </summary>
        void initClosePort()
        {
            if (this.serialPort != null)
            {
                // The unread bytes are dropped before Close, so nothing left in the input buffer
                // is handed over once the port is closed.
                this.serialPort.DiscardInBuffer();
                this.serialPort.Close();
            }
            this.comboBoxComPort.Enabled = (true);
            this.comboBoxBaudRate.Enabled = (true);
            this.buttonRescan.Enabled = (true);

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
            btnSendData.Enabled = false;

            // The same button reads "Connect" again, so its next press takes the opening path.
            this.buttonOpenPort.Text = "Connect";

            label8.Text = label5.Text = "Serial Closed...";
            label8.BackColor = label5.BackColor = Color.Black;

            // Mono ends the process when an abort hits a thread that is handling an exception, as
            // the reader does once the port is closed: it is given the time to end by itself.
            ThreadGetAHRS.Join(500);
            if (ThreadGetAHRS.IsAlive == true)
                ThreadGetAHRS.Abort();
            // The graph thread loops forever and never ends by itself, so it is always still alive
            // here and is aborted without waiting.
            if (ThreadDrawGraph.IsAlive == true)
                ThreadDrawGraph.Abort();
            // The handler is removed before the timer stops, so a tick already queued does not run
            // it again after teardown; a later reconnect has to subscribe it again.
            timerCheckComm.Elapsed -= timerCheckComm_Elapsed;
            timerCheckComm.Stop();
            CommFailAlert.Stop();
            LowBattAlert.Stop();
            FailSafeAlert.Stop();

        }
    }
}

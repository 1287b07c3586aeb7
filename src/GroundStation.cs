/*
 * Declares data holders: MapInfo bundles a map area, zoom level, map provider and two output
 * flags, and this part of MainForm adds static flags and counters plus a private struct of
 * telemetry values. Only the MapInfo constructor reads or writes any of them here.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using GMap.NET;

using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using ZedGraph;
using System.Data.SQLite;
using System.Windows.Forms.Design;

namespace Demo.WindowsForms
{
  public struct MapInfo
  {
  		public RectLatLng Area;
  		public int Zoom;
  		public GMap.NET.MapProviders.GMapProvider Type;
  		public bool MakeWorldFile;
  		
  		public bool MakeKmz;
  		
  		/// <summary>
  		/// Copies each argument into its field; the parameter makeWorldFile fills MakeWorldFile
  		/// despite the differing case.
  		/// </summary>
  		public MapInfo(RectLatLng Area, int Zoom, GMap.NET.MapProviders.GMapProvider Type, bool makeWorldFile, bool MakeKmz)
  		{
  			this.Area = Area;
  			this.Zoom = Zoom;
  			this.Type = Type;
  			this.MakeWorldFile = makeWorldFile;
  			this.MakeKmz = MakeKmz;
  		}
  }

  public partial class MainForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Being static, these values are shared by every MainForm instance rather than held per form.
    /// </summary>
    static bool IsFileSaving = false;
    /// <summary>
    /// A byte, so it holds only 0 to 255.
    /// </summary>
    static byte testCount = 0;
    static uint MaxSampleCount = 300;

    static bool IsNewDataReceivedSensors = false;
    /// <summary>
    /// The id of the frame that set IsNewDataReceivedSensors, kept because RxBuf[2] may already
    /// hold the next frame's id when DrawGraph runs.
    /// </summary>
    static byte NewDataFrameId = 0;

    /// <summary>
    /// Pairs each attitude angle and the barometer with a Ref counterpart, then adds position,
    /// battery, status bytes, rates and accelerations.
    /// </summary>
    private struct StructFCData
    {
        public float RollPosition;
        public float PitchPosition;
        public float YawPosition;
        public float Barometer;
        public float RefRollPosition;
        public float RefPitchPosition;
        public float RefYawPosition;
        public float RefBarometer;

        /// <summary>
        /// Double keeps about 15 significant digits against float's 7, enough for fine degree
        /// coordinates.
        /// </summary>
        public double Longitude;
        public double Latitude;
        public float Battery;
        public byte iBus_SwA;
        public byte iBus_SwC;
        public byte iBus_FailSafe;
        public byte HomePosFlag;
        public byte FlightMode;
        public byte AltControlStatus;
        public byte PosControlStatus;
        public byte GoalWPIndex;
        public byte GPSAngle;
        public float RollRate;
        public float PitchRate;
        public float YawRate;
        public float AccX;
        public float AccY;
        public float AccZ;
    }
  }
}

// Stand-in for GMap.NET's Windows Forms map control and tile prefetcher, written from the
// ground station's calls only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.Projections;

namespace GMap.NET.WindowsForms
{
    public class GMapControl : UserControl
    {
        PointLatLng position;
        double zoom;
        GMapProvider provider = GMapProviders.GoogleMap;
        List<object> hover = new List<object>();
        bool dragging;
        Point dragFrom;
        (double x, double y) dragCentre;
        PointLatLng? selectFrom;
        Stopwatch loading;
        readonly Action miss;

        public GMapControl()
        {
            DoubleBuffered = true;
            Overlays = new GMapList<GMapOverlay>(o => o.Control = this, Repaint);
            miss = () =>
            {
                if (loading == null)
                {
                    loading = Stopwatch.StartNew();
                    OnTileLoadStart?.Invoke();
                }
            };
        }

        public static bool IsDesignerHosted => LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        public readonly GMapList<GMapOverlay> Overlays;
        public GMaps Manager => GMaps.Instance;
        public string CacheLocation => GMaps.Instance.CacheLocation;
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; } = 24;
        public MouseButtons DragButton { get; set; } = MouseButtons.Left;
        public RectLatLng SelectedArea { get; private set; }

        public event Action OnTileLoadStart;
        public event Action<long> OnTileLoadComplete;
        public event Action OnMapZoomChanged;
        public event Action<GMapProvider> OnMapTypeChanged;
        public event Action<GMapMarker, MouseEventArgs> OnMarkerClick;
        public event Action<GMapMarker> OnMarkerEnter, OnMarkerLeave;
        public event Action<GMapPolygon> OnPolygonEnter, OnPolygonLeave;
        public event Action<GMapRoute> OnRouteEnter, OnRouteLeave;
        public event PositionChanged OnPositionChanged;

        /// <summary>
        /// The centre of the map.
        /// </summary>
        public PointLatLng Position
        {
            get => position;
            set
            {
                position = value;
                Repaint();
                OnPositionChanged?.Invoke(value);
            }
        }

        public double Zoom
        {
            get => zoom;
            set
            {
                double z = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                if (z != zoom)
                {
                    zoom = z;
                    Repaint();
                    OnMapZoomChanged?.Invoke();
                }
            }
        }

        public GMapProvider MapProvider
        {
            get => provider;
            set
            {
                if (value != provider)
                {
                    provider = value;
                    Repaint();
                    OnMapTypeChanged?.Invoke(value);
                }
            }
        }

        // Safe from any thread.
        internal void Repaint()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)Invalidate);
                }
                else
                {
                    Invalidate();
                }
            }
            catch
            {
            }
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            var c = MercatorProjection.ToPixel(position, zoom);
            return MercatorProjection.FromPixel(c.x - Width / 2.0 + x, c.y - Height / 2.0 + y, zoom);
        }

        internal Point ToLocal(PointLatLng p)
        {
            var a = MercatorProjection.ToPixel(p, zoom);
            var c = MercatorProjection.ToPixel(position, zoom);
            return new Point((int)Math.Max(-1e6, Math.Min(1e6, a.x - c.x + Width / 2.0)), (int)Math.Max(-1e6, Math.Min(1e6, a.y - c.y + Height / 2.0)));
        }

        internal T Project<T>(T r) where T : GMapRoute
        {
            r.Local = r.Points.Select(ToLocal).ToArray();
            return r;
        }

        internal Rectangle Place(GMapMarker m)
        {
            m.LocalPosition = ToLocal(m.Position);
            return m.Bounds;
        }

        internal bool IsHovered(GMapMarker m) => hover.Contains(m);

        public void UpdatePolygonLocalPosition(GMapPolygon polygon)
        {
            Project(polygon);
            Invalidate();
        }

        public void ReloadMap()
        {
            Manager.MemoryCache.Clear();
            Invalidate();
        }

        public void ZoomAndCenterMarkers(string overlayId)
        {
            var ps = Overlays.Where(o => o.Id == overlayId).SelectMany(o => o.Markers).Where(m => m.IsVisible).Select(m => m.Position).ToList();
            if (ps.Count == 0)
            {
                return;
            }
            var nw = new PointLatLng(ps.Max(p => p.Lat), ps.Min(p => p.Lng));
            var se = new PointLatLng(ps.Min(p => p.Lat), ps.Max(p => p.Lng));
            int z = MaxZoom;
            for (; z > MinZoom; z--)
            {
                var a = MercatorProjection.ToPixel(nw, z);
                var b = MercatorProjection.ToPixel(se, z);
                if (b.x - a.x <= Width - 60 && b.y - a.y <= Height - 60)
                {
                    break;
                }
            }
            Position = new PointLatLng((nw.Lat + se.Lat) / 2, (nw.Lng + se.Lng) / 2);
            Zoom = z;
        }

        /// <summary>
        /// Looks the text up in the place list shipped with this library (name,lat,lng lines).
        /// </summary>
        public GeoCoderStatusCode SetPositionByKeywords(string keys)
        {
            // GMap.NET resolves the text through the map provider's online geocoding service. This
            // stub only matches a whole place name, ignoring case and surrounding spaces, against
            // the embedded list, and never contacts a server.
            using (var r = new StreamReader(typeof(GMapControl).Assembly.GetManifestResourceStream("places.txt")))
            {
                for (string l; (l = r.ReadLine()) != null;)
                {
                    var f = l.Split(',');
                    if (f.Length == 3 && string.Equals(f[0].Trim(), keys.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        Position = new PointLatLng(double.Parse(f[1], CultureInfo.InvariantCulture), double.Parse(f[2], CultureInfo.InvariantCulture));
                        return GeoCoderStatusCode.G_GEO_SUCCESS;
                    }
                }
            }
            return GeoCoderStatusCode.G_GEO_UNKNOWN_ADDRESS;
        }

        public void ShowExportDialog()
        {
            using (var d = new SaveFileDialog { Filter = "GMap.NET cache (*.gmdb)|*.gmdb", FileName = "Data.gmdb" })
            {
                if (d.ShowDialog() == DialogResult.OK)
                {
                    Report(() => "Exported " + Manager.PrimaryCache.Export(d.FileName) + " tiles to " + d.FileName);
                }
            }
        }

        public void ShowImportDialog()
        {
            using (var d = new OpenFileDialog { Filter = "GMap.NET cache (*.gmdb)|*.gmdb" })
            {
                if (d.ShowDialog() == DialogResult.OK)
                {
                    Report(() => "Imported " + Manager.PrimaryCache.Import(d.FileName) + " new tiles from " + d.FileName);
                }
            }
        }

        static void Report(Func<string> work)
        {
            try
            {
                MessageBox.Show("Complete! " + work(), "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tiles of the whole zoom level below the current zoom, scaled; then the overlays in the
        /// order added; then the selected area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            int n = (int)Math.Floor(zoom);
            double s = 256 * Math.Pow(2, zoom - n);
            var c = MercatorProjection.ToPixel(position, zoom);
            double ox = c.x - Width / 2.0, oy = c.y - Height / 2.0;
            int max = 1 << n;
            for (int y = Math.Max(0, (int)Math.Floor(oy / s)); provider != null && y < max && y * s < oy + Height; y++)
            {
                for (int x = Math.Max(0, (int)Math.Floor(ox / s)); x < max && x * s < ox + Width; x++)
                {
                    var img = Manager.GetTile(provider, x, y, n, miss);
                    if (img != null)
                    {
                        int l = (int)Math.Round(x * s - ox), t = (int)Math.Round(y * s - oy);
                        g.DrawImage(img, l, t, (int)Math.Round((x + 1) * s - ox) - l, (int)Math.Round((y + 1) * s - oy) - t);
                    }
                }
            }
            if (loading != null)
            {
                OnTileLoadComplete?.Invoke(loading.ElapsedMilliseconds);
                loading = null;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var o in Overlays)
            {
                o.Render(g, this);
            }
            if (!SelectedArea.IsEmpty)
            {
                var a = ToLocal(new PointLatLng(SelectedArea.Top, SelectedArea.Left));
                var b = ToLocal(new PointLatLng(SelectedArea.Bottom, SelectedArea.Right));
                var r = Rectangle.FromLTRB(a.X, a.Y, b.X, b.Y);
                using (var f = new SolidBrush(Color.FromArgb(40, Color.Navy)))
                {
                    g.FillRectangle(f, r);
                }
                g.DrawRectangle(Pens.Navy, r);
            }
            base.OnPaint(e);
        }

        List<object> HitTest(Point p)
        {
            var hits = new List<object>();
            foreach (var o in Overlays)
            {
                hits.AddRange(o.Polygons.Where(r => r.IsHitTestVisible && Project(r).Hit(p)));
                hits.AddRange(o.Markers.Where(m => m.IsVisible && m.IsHitTestVisible && Place(m).Contains(p)));
            }
            return hits;
        }

        void Hover(object h, bool enter)
        {
            if (h is GMapMarker m)
            {
                (enter ? OnMarkerEnter : OnMarkerLeave)?.Invoke(m);
            }
            else
            {
                (enter ? OnPolygonEnter : OnPolygonLeave)?.Invoke((GMapPolygon)h);
            }
        }

        // Alt + drag selects an area; a drag with DragButton pans.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if ((ModifierKeys & Keys.Alt) != 0)
            {
                selectFrom = FromLocalToLatLng(e.X, e.Y);
                SelectedArea = default(RectLatLng);
                Invalidate();
            }
            else if (e.Button == DragButton)
            {
                dragging = true;
                dragFrom = e.Location;
                dragCentre = MercatorProjection.ToPixel(position, zoom);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selectFrom != null)
            {
                SelectedArea = new RectLatLng(selectFrom.Value, FromLocalToLatLng(e.X, e.Y));
                Invalidate();
            }
            else if (dragging)
            {
                Position = MercatorProjection.FromPixel(dragCentre.x - e.X + dragFrom.X, dragCentre.y - e.Y + dragFrom.Y, zoom);
            }
            SetHover(HitTest(e.Location));
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetHover(new List<object>());
            base.OnMouseLeave(e);
        }

        void SetHover(List<object> hits)
        {
            var left = hover.Except(hits).ToList();
            var entered = hits.Except(hover).ToList();
            hover = hits;
            left.ForEach(h => Hover(h, false));
            entered.ForEach(h => Hover(h, true));
            if (left.Count + entered.Count > 0)
            {
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            selectFrom = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            foreach (var m in HitTest(e.Location).OfType<GMapMarker>())
            {
                OnMarkerClick?.Invoke(m, e);
            }
            base.OnMouseClick(e);
        }
    }

    /// <summary>
    /// Goes over every tile of an area at one zoom through the map's tile path, in a modal
    /// progress window.
    /// </summary>
    public class TilePrefetcher : Form
    {
        public GMapOverlay Overlay;
        public bool Shuffle, ShowCompleteMessage;
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom };
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        volatile bool stop;

        public TilePrefetcher()
        {
            Text = "Prefetching tiles";
            ClientSize = new Size(340, 70);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(label);
            Controls.Add(bar);
            FormClosed += delegate { stop = true; };
        }

        public void Start(RectLatLng area, int zoom, GMapProvider provider, int sleep, int retry)
        {
            var a = MercatorProjection.ToPixel(new PointLatLng(area.Top, area.Left), zoom);
            var b = MercatorProjection.ToPixel(new PointLatLng(area.Bottom, area.Right), zoom);
            var tiles = new List<Point>();
            for (int y = (int)(a.y / 256); y <= (int)(b.y / 256); y++)
            {
                for (int x = (int)(a.x / 256); x <= (int)(b.x / 256); x++)
                {
                    tiles.Add(new Point(x, y));
                }
            }
            if (Shuffle)
            {
                var rnd = new Random();
                tiles = tiles.OrderBy(t => rnd.Next()).ToList();
            }
            bar.Maximum = tiles.Count;
            int done = 0, got = 0;
            Shown += delegate
            {
                new Thread(() =>
                {
                    try
                    {
                        foreach (var t in tiles)
                        {
                            Image img = null;
                            for (int r = 0; img == null && r <= retry && !stop; r++)
                            {
                                img = GMaps.Instance.GetTile(provider, t.X, t.Y, zoom, null);
                            }
                            if (stop)
                            {
                                break;
                            }
                            got += img == null ? 0 : 1;
                            done++;
                            BeginInvoke((MethodInvoker)delegate
                            {
                                bar.Value = done;
                                label.Text = "Zoom " + zoom + ": " + done + " of " + tiles.Count + " tiles, " + got + " ready";
                            });
                            Thread.Sleep(sleep);
                        }
                        BeginInvoke((MethodInvoker)Close);
                    }
                    catch
                    {
                    }
                }) { IsBackground = true }.Start();
            };
            ShowDialog();
            Overlay?.Control?.Repaint();
            if (ShowCompleteMessage)
            {
                MessageBox.Show("Prefetch complete! " + got + " of " + tiles.Count + " tiles ready at zoom " + zoom + ".", "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}

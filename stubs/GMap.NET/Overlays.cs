// Stand-in for GMap.NET's overlays, markers, polygons and tooltips, written from the
// ground station's calls only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GMap.NET.WindowsForms.ToolTips;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// Imitates GMap.NET's overlay layer: an overlay keeps lock-guarded marker and polygon lists
    /// that ask its control, once attached, to repaint on each change, and its Render draws
    /// polygons, then visible markers, then tooltips.
    /// </summary>
    public enum MarkerTooltipMode { OnMouseOver, Always }

    /// <summary>
    /// A list that other threads may change while the map paints: enumeration walks a copy,
    /// and every change repaints the map.
    /// </summary>
    public class GMapList<T> : IEnumerable<T>
    {
        readonly List<T> items = new List<T>();
        readonly Action<T> added;
        readonly Action changed;

        internal GMapList(Action<T> added, Action changed)
        {
            this.added = added;
            this.changed = changed;
        }

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public void Add(T item)
        {
            lock (items)
            {
                items.Add(item);
            }
            added(item);
            changed();
        }

        public void RemoveAt(int i)
        {
            lock (items)
            {
                items.RemoveAt(i);
            }
            changed();
        }

        public void Clear()
        {
            lock (items)
            {
                items.Clear();
            }
            changed();
        }

        public IEnumerator<T> GetEnumerator()
        {
            lock (items)
            {
                return ((IEnumerable<T>)items.ToArray()).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GMapOverlay
    {
        internal readonly string Id;
        internal GMapControl Control;
        public readonly GMapList<GMapMarker> Markers;
        public readonly GMapList<GMapPolygon> Polygons;

        public GMapOverlay() : this(null)
        {
        }

        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new GMapList<GMapMarker>(m => m.Overlay = this, Changed);
            Polygons = new GMapList<GMapPolygon>(p => { }, Changed);
        }

        void Changed() => Control?.Repaint();

        public void Clear()
        {
            Markers.Clear();
            Polygons.Clear();
        }

        internal void Render(Graphics g, GMapControl c)
        {
            foreach (var r in Polygons)
            {
                c.Project(r).Render(g);
            }
            var ms = Markers.Where(m => m.IsVisible).ToArray();
            foreach (var m in ms)
            {
                c.Place(m);
                try
                {
                    m.OnRender(g);
                }
                catch
                {
                }
            }
            foreach (var m in ms)
            {
                if (!string.IsNullOrEmpty(m.ToolTipText) && (m.ToolTipMode == MarkerTooltipMode.Always || m.ToolTipMode == MarkerTooltipMode.OnMouseOver && c.IsHovered(m)))
                {
                    GMapToolTip.Draw(g, m, c.Font);
                }
            }
        }
    }

    /// <summary>
    /// A marker: Area is its hit and drawing box relative to its projected position.
    /// </summary>
    public abstract class GMapMarker
    {
        PointLatLng position;
        bool visible = true;
        internal GMapOverlay Overlay;
        internal Point LocalPosition;
        protected Rectangle Area = new Rectangle(-8, -8, 16, 16);
        public bool IsHitTestVisible = true;
        public string ToolTipText;
        public MarkerTooltipMode ToolTipMode = MarkerTooltipMode.OnMouseOver;
        public object Tag;

        protected GMapMarker(PointLatLng position)
        {
            this.position = position;
        }

        public PointLatLng Position
        {
            get => position;
            set
            {
                position = value;
                Overlay?.Control?.Repaint();
            }
        }

        public bool IsVisible
        {
            get => visible;
            set
            {
                visible = value;
                Overlay?.Control?.Repaint();
            }
        }

        protected internal Rectangle Bounds => new Rectangle(LocalPosition.X + Area.X, LocalPosition.Y + Area.Y, Area.Width, Area.Height);

        public abstract void OnRender(Graphics g);
    }

    public class GMapRoute
    {
        public readonly List<PointLatLng> Points;
        public Pen Stroke = new Pen(Color.MidnightBlue, 3);
        public bool IsHitTestVisible;
        internal Point[] Local = new Point[0];

        /// <summary>
        /// The name argument is ignored in this stub, whereas GMap.NET's GMapRoute keeps it as the
        /// route's Name.
        /// </summary>
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
        }

        internal virtual void Render(Graphics g)
        {
            if (Local.Length > 1)
            {
                g.DrawLines(Stroke, Local);
            }
        }
    }

    public class GMapPolygon : GMapRoute
    {
        static readonly Brush fill = new SolidBrush(Color.FromArgb(60, Color.MediumAquamarine));

        public GMapPolygon(List<PointLatLng> points, string name) : base(points, name)
        {
        }

        internal override void Render(Graphics g)
        {
            if (Local.Length > 2)
            {
                g.FillPolygon(fill, Local);
                g.DrawPolygon(Stroke, Local);
            }
            else
            {
                base.Render(g);
            }
        }

        // Inside, by ray casting.
        internal bool Hit(Point p)
        {
            bool inside = false;
            for (int i = 0, j = Local.Length - 1; i < Local.Length; j = i++)
            {
                Point a = Local[i], b = Local[j];
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (double)(p.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType { arrow, blue_dot, green_pushpin, yellow_big_pause }

    /// <summary>
    /// Plain placeholder shapes in distinct colours, or a bitmap centred on the point.
    /// </summary>
    public class GMarkerGoogle : GMapMarker
    {
        readonly GMarkerGoogleType type;
        readonly Bitmap bitmap;

        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type) : base(p)
        {
            this.type = type;
            if (type == GMarkerGoogleType.arrow)
            {
                Area = new Rectangle(-9, -26, 18, 26);
            }
            else if (type == GMarkerGoogleType.green_pushpin)
            {
                Area = new Rectangle(-7, -28, 14, 28);
            }
        }

        public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p)
        {
            this.bitmap = bitmap;
            Area = new Rectangle(-bitmap.Width / 2, -bitmap.Height / 2, bitmap.Width, bitmap.Height);
        }

        /// <summary>
        /// Draws plain shapes for the Google marker types in this stub, whereas GMap.NET's
        /// GMarkerGoogle draws icon bitmaps from its resources.
        /// </summary>
        public override void OnRender(Graphics g)
        {
            var r = Bounds;
            if (bitmap != null)
            {
                g.DrawImage(bitmap, r);
            }
            else if (type == GMarkerGoogleType.arrow)
            {
                var pts = new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Left + r.Width / 2, r.Bottom) };
                g.FillPolygon(Brushes.Red, pts);
                g.DrawPolygon(Pens.DarkRed, pts);
            }
            else if (type == GMarkerGoogleType.blue_dot)
            {
                g.FillEllipse(Brushes.DodgerBlue, r);
                g.DrawEllipse(Pens.White, r);
            }
            else if (type == GMarkerGoogleType.green_pushpin)
            {
                g.DrawLine(Pens.DarkGreen, r.Left + r.Width / 2, r.Top + r.Width, r.Left + r.Width / 2, r.Bottom);
                g.FillEllipse(Brushes.LimeGreen, r.Left, r.Top, r.Width, r.Width);
                g.DrawEllipse(Pens.DarkGreen, r.Left, r.Top, r.Width, r.Width);
            }
            else
            {
                g.FillRectangle(Brushes.Gold, r);
                g.DrawRectangle(Pens.DarkGoldenrod, r);
                g.FillRectangle(Brushes.SaddleBrown, r.Left + 4, r.Top + 3, 3, r.Height - 6);
                g.FillRectangle(Brushes.SaddleBrown, r.Right - 7, r.Top + 3, 3, r.Height - 6);
            }
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    public static class GMapToolTip
    {
        internal static void Draw(Graphics g, GMapMarker m, Font f)
        {
            var s = g.MeasureString(m.ToolTipText, f);
            var r = new RectangleF(m.LocalPosition.X + 14, m.LocalPosition.Y - s.Height / 2 - 3, s.Width + 8, s.Height + 6);
            g.FillRectangle(Brushes.White, r);
            g.DrawRectangle(Pens.SteelBlue, r.X, r.Y, r.Width, r.Height);
            g.DrawString(m.ToolTipText, f, Brushes.Navy, r.X + 4, r.Y + 3);
        }
    }
}

// The ground station's rectangle marker: a square drawn around its position, blue when idle
// (the hover handlers turn it red and back).
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace Demo.WindowsForms.CustomMarkers
{
    public class GMapMarkerRect : GMapMarker
    {
        public Pen Pen = new Pen(Color.Blue, 5);

        public GMapMarkerRect(PointLatLng p) : base(p)
        {
            Area = new Rectangle(-20, -20, 40, 40);
        }

        public override void OnRender(Graphics g)
        {
            g.DrawRectangle(Pen, Bounds);
        }
    }
}

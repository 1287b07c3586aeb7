// The ground station's map control: the map engine's control plus the last tile load time.
using GMap.NET.WindowsForms;

namespace Demo.WindowsForms
{
    public class Map : GMapControl
    {
        public long ElapsedMilliseconds;
    }
}

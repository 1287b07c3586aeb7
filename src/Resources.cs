using System.Drawing;
using System.IO;

namespace Demo.WindowsForms.Properties
{
    /// <summary>
    /// The alarm sounds and images embedded from the Resources folder. The files shipped there are
    /// placeholders: silent WAV files and plain PNG shapes.
    /// </summary>
    internal static class Resources
    {
        internal static Stream Alert2 => Open("Alert2.wav");
        internal static Stream Alert3 => Open("Alert3.wav");
        internal static Stream FailSafe => Open("FailSafe.wav");
        internal static Bitmap Red_Dot => new Bitmap(Open("Red_Dot.png"));
        internal static Bitmap Green_Dot => new Bitmap(Open("Green_Dot.png"));
        internal static Bitmap Drone_Marker => new Bitmap(Open("Drone_Marker.png"));

        private static Stream Open(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("Demo.WindowsForms.Resources." + name);
        }
    }
}

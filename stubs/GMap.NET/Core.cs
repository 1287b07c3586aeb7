// Stand-in for the GMap.NET map engine: coordinates, Web-Mercator maths, providers that draw
// blank placeholder tiles (no map server is reachable), the memory and file tile caches, the
// cache writer thread and the local tile host. Written from the ground station's calls only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using GMap.NET.CacheProviders;
using GMap.NET.MapProviders;
using Key = System.ValueTuple<int, int, int, int>;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public double Lat, Lng;

        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }
    }

    public struct RectLatLng
    {
        internal double Top, Left, Bottom, Right;

        internal RectLatLng(PointLatLng a, PointLatLng b)
        {
            Top = Math.Max(a.Lat, b.Lat);
            Bottom = Math.Min(a.Lat, b.Lat);
            Left = Math.Min(a.Lng, b.Lng);
            Right = Math.Max(a.Lng, b.Lng);
        }

        public bool IsEmpty => Top == Bottom || Left == Right;
    }

    public enum AccessMode { ServerAndCache, CacheOnly }

    public enum GeoCoderStatusCode { G_GEO_SUCCESS, G_GEO_UNKNOWN_ADDRESS }

    public delegate void PositionChanged(PointLatLng point);

    /// <summary>
    /// Holds the tile caches for every map. A tile key is (provider id, zoom, x, y).
    /// </summary>
    public class GMaps
    {
        internal static readonly GMaps Instance = new GMaps();

        public AccessMode Mode = AccessMode.ServerAndCache;
        public bool UseRouteCache = true, UseGeocoderCache = true, UsePlacemarkCache = true, UseDirectionsCache = true;
        public readonly MemoryCache MemoryCache = new MemoryCache();
        public readonly PrimaryCache PrimaryCache;
        public event Action OnTileCacheStart;
        public event Action<int> OnTileCacheProgress;
        public event Action OnTileCacheComplete;

        internal readonly string CacheLocation;
        readonly Queue<(Key k, byte[] png, long ticks)> pending = new Queue<(Key, byte[], long)>();
        bool writing;
        HttpListener host;

        GMaps()
        {
            CacheLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GMap.NET") + Path.DirectorySeparatorChar;
            PrimaryCache = new PrimaryCache(Path.Combine(CacheLocation, "TileDBv5", "Data.gmdb"));
        }

        /// <summary>
        /// Memory cache first, then the file cache, then (outside CacheOnly) the provider,
        /// whose new tile is queued for the file cache. miss runs when the memory cache lacks it.
        /// </summary>
        internal Image GetTile(GMapProvider p, int x, int y, int z, Action miss)
        {
            var k = (p.Id, z, x, y);
            var t = MemoryCache.Get(k);
            if (t.img != null)
            {
                return t.img;
            }
            miss?.Invoke();
            byte[] png = PrimaryCache.Read(k);
            if (png == null && Mode != AccessMode.CacheOnly)
            {
                png = p.Draw(x, y, z);
                Enqueue(k, png, DateTime.Now.Ticks);
            }
            if (png == null)
            {
                return null;
            }
            var img = Image.FromStream(new MemoryStream(png));
            MemoryCache.Add(k, png, img);
            return img;
        }

        internal void Enqueue(Key k, byte[] png, long ticks)
        {
            lock (pending)
            {
                pending.Enqueue((k, png, ticks));
                if (writing)
                {
                    return;
                }
                writing = true;
            }
            new Thread(Write) { IsBackground = true }.Start();
        }

        // The cache writer: no other thread waits on it, so its handlers may Invoke the UI.
        void Write()
        {
            Raise(OnTileCacheStart);
            while (true)
            {
                (Key k, byte[] png, long ticks) t;
                int left;
                lock (pending)
                {
                    if (pending.Count == 0)
                    {
                        writing = false;
                        break;
                    }
                    t = pending.Dequeue();
                    left = pending.Count;
                }
                try
                {
                    PrimaryCache.Put(t.k, t.png, t.ticks);
                }
                catch
                {
                }
                Raise(() => OnTileCacheProgress?.Invoke(left));
            }
            Raise(OnTileCacheComplete);
        }

        static void Raise(Action a)
        {
            try
            {
                a?.Invoke();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Serves cached tiles as http://localhost:PORT/ProviderName/z/x/y.png; 404 for others.
        /// </summary>
        public void EnableTileHost(int port)
        {
            DisableTileHost();
            var h = new HttpListener();
            h.Prefixes.Add("http://localhost:" + port + "/");
            h.Start();
            host = h;
            new Thread(() =>
            {
                try
                {
                    while (h.IsListening)
                    {
                        var c = h.GetContext();
                        try
                        {
                            Serve(c);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
        }

        public void DisableTileHost()
        {
            host?.Close();
            host = null;
        }

        void Serve(HttpListenerContext c)
        {
            var a = c.Request.Url.AbsolutePath.Trim('/').Split('/', '.');
            var p = GMapProviders.List.Find(q => q.Name == a[0]);
            byte[] png = null;
            if (a.Length == 5 && p != null && int.TryParse(a[1], out int z) && int.TryParse(a[2], out int x) && int.TryParse(a[3], out int y))
            {
                var k = (p.Id, z, x, y);
                png = MemoryCache.Get(k).png ?? PrimaryCache.Read(k);
            }
            c.Response.StatusCode = png == null ? 404 : 200;
            if (png != null)
            {
                c.Response.ContentType = "image/png";
                c.Response.OutputStream.Write(png, 0, png.Length);
            }
            c.Response.Close();
        }
    }
}

namespace GMap.NET.Projections
{
    /// <summary>
    /// Web Mercator with 256-pixel tiles: world pixels at a (fractional) zoom.
    /// </summary>
    public static class MercatorProjection
    {
        internal static (double x, double y) ToPixel(PointLatLng p, double zoom)
        {
            double size = 256 * Math.Pow(2, zoom);
            double s = Math.Sin(Math.Max(-85.05112878, Math.Min(85.05112878, p.Lat)) * Math.PI / 180);
            return ((p.Lng + 180) / 360 * size, (0.5 - Math.Log((1 + s) / (1 - s)) / (4 * Math.PI)) * size);
        }

        internal static PointLatLng FromPixel(double x, double y, double zoom)
        {
            double size = 256 * Math.Pow(2, zoom);
            return new PointLatLng(90 - 360 * Math.Atan(Math.Exp((y / size - 0.5) * 2 * Math.PI)) / Math.PI, x / size * 360 - 180);
        }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        internal readonly int Id;
        readonly Color color;

        internal GMapProvider(int id, string name, Color color)
        {
            Id = id;
            Name = name;
            this.color = color;
        }

        public string Name { get; }

        public override string ToString() => Name;

        // The "download": a plain tile in the provider's colour with a thin border and its address.
        internal byte[] Draw(int x, int y, int z)
        {
            using (var b = new Bitmap(256, 256))
            using (var g = Graphics.FromImage(b))
            using (var f = new Font(FontFamily.GenericSansSerif, 7))
            using (var m = new MemoryStream())
            {
                g.Clear(color);
                g.DrawRectangle(Pens.Silver, 0, 0, 255, 255);
                g.DrawString(z + "/" + x + "/" + y, f, Brushes.Gray, 3, 3);
                b.Save(m, ImageFormat.Png);
                return m.ToArray();
            }
        }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider GoogleMap = new GMapProvider(0, "GoogleMap", Color.FromArgb(242, 239, 233));

        public static readonly List<GMapProvider> List = new List<GMapProvider>
        {
            GoogleMap,
            new GMapProvider(1, "GoogleSatelliteMap", Color.FromArgb(222, 232, 244)),
            new GMapProvider(2, "GoogleTerrainMap", Color.FromArgb(226, 240, 216)),
        };
    }
}

namespace GMap.NET.CacheProviders
{
    public class MemoryCache
    {
        readonly Dictionary<Key, (byte[] png, Image img)> tiles = new Dictionary<Key, (byte[], Image)>();
        long bytes;

        /// <summary>
        /// This stub fixes the capacity at 22 and gives no setter. In GMap.NET the memory cache
        /// capacity, in megabytes, can be set.
        /// </summary>
        public double Capacity => 22;

        public double Size
        {
            get { lock (tiles) return bytes / 1048576.0; }
        }

        internal (byte[] png, Image img) Get(Key k)
        {
            lock (tiles)
            {
                tiles.TryGetValue(k, out var t);
                return t;
            }
        }

        internal void Add(Key k, byte[] png, Image img)
        {
            lock (tiles)
            {
                if (Size > Capacity)
                {
                    Clear();
                }
                if (!tiles.ContainsKey(k))
                {
                    tiles[k] = (png, img);
                    bytes += png.Length;
                }
            }
        }

        internal void Clear()
        {
            lock (tiles)
            {
                tiles.Clear();
                bytes = 0;
            }
        }
    }

    /// <summary>
    /// The file cache: one .gmdb file of records (provider, zoom, x, y, time ticks, length, PNG).
    /// </summary>
    public class PrimaryCache
    {
        readonly string file;
        Dictionary<Key, (long pos, int len)> index;

        internal PrimaryCache(string file)
        {
            this.file = file;
        }

        /// <summary>
        /// GMap.NET keeps its .gmdb tile cache as an SQL database file. This stub reads and writes
        /// a flat run of fixed-layout records instead, so a cache file from one cannot be read by
        /// the other.
        /// </summary>
        static IEnumerable<(Key k, long ticks, byte[] data, long pos)> Records(string path)
        {
            if (!File.Exists(path))
            {
                yield break;
            }
            using (var r = new BinaryReader(File.OpenRead(path)))
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    var k = (r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32());
                    long ticks = r.ReadInt64();
                    int n = r.ReadInt32();
                    long pos = r.BaseStream.Position;
                    yield return (k, ticks, r.ReadBytes(n), pos);
                }
            }
        }

        void Load()
        {
            if (index == null)
            {
                index = new Dictionary<Key, (long, int)>();
                foreach (var r in Records(file))
                {
                    index[r.k] = (r.pos, r.data.Length);
                }
            }
        }

        internal byte[] Read(Key k)
        {
            lock (this)
            {
                Load();
                if (!index.TryGetValue(k, out var e))
                {
                    return null;
                }
                using (var f = File.OpenRead(file))
                {
                    var b = new byte[e.len];
                    f.Position = e.pos;
                    f.Read(b, 0, e.len);
                    return b;
                }
            }
        }

        internal void Put(Key k, byte[] png, long ticks)
        {
            lock (this)
            {
                Load();
                if (index.ContainsKey(k))
                {
                    return;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (var w = new BinaryWriter(new FileStream(file, FileMode.Append)))
                {
                    w.Write(k.Item1);
                    w.Write(k.Item2);
                    w.Write(k.Item3);
                    w.Write(k.Item4);
                    w.Write(ticks);
                    w.Write(png.Length);
                    index[k] = (w.BaseStream.Position, png.Length);
                    w.Write(png);
                }
            }
        }

        /// <summary>
        /// Removes the tiles stored before date; the ground station gives no provider type.
        /// </summary>
        public int DeleteOlderThan(DateTime date, int? type)
        {
            // The type argument is ignored here. GMap.NET deletes only tiles of that provider type
            // when a type is given.
            lock (this)
            {
                var all = Records(file).ToList();
                var keep = all.Where(r => r.ticks >= date.Ticks).ToList();
                if (keep.Count < all.Count)
                {
                    File.Delete(file);
                    index = new Dictionary<Key, (long, int)>();
                    foreach (var r in keep)
                    {
                        Put(r.k, r.data, r.ticks);
                    }
                }
                return all.Count - keep.Count;
            }
        }

        internal int Export(string path)
        {
            lock (this)
            {
                Load();
                File.Copy(file, path, true);
                return index.Count;
            }
        }

        // New tiles go through the cache writer, so the cache events report them.
        internal int Import(string path)
        {
            int n = 0;
            foreach (var r in Records(path).ToList())
            {
                lock (this)
                {
                    Load();
                    if (index.ContainsKey(r.k))
                    {
                        continue;
                    }
                }
                GMaps.Instance.Enqueue(r.k, r.data, r.ticks);
                n++;
            }
            return n;
        }
    }
}

// Stand-in for Xamarin.Forms.GoogleMaps' Pin, Polygon and bitmap descriptors: what is drawn on the map.
using System.Collections.Generic;
using System.IO;

namespace Xamarin.Forms.GoogleMaps
{
    public enum PinType
    {
        Generic,
        Place
    }

    public class Pin : BindableObject
    {
        public Position Position { get; set; }
        public string Label { get; set; }
        public PinType Type { get; set; }
        public BitmapDescriptor Icon { get; set; }
        public Point Anchor { get; set; } = new Point(0.5, 1);
        public bool Flat { get; set; }
        public bool IsVisible { get; set; } = true;
    }

    public class Polygon
    {
        public IList<Position> Positions { get; } = new List<Position>();
        public Color StrokeColor { get; set; } = Color.Blue;
        public float StrokeWidth { get; set; } = 1f;
        public Color FillColor { get; set; } = Color.Blue;
    }

    public sealed class BitmapDescriptor
    {
        internal BitmapDescriptor(string bundleName, Stream stream)
        {
            BundleName = bundleName;
            Stream = stream;
        }

        /// <summary>The name of an image in the app's bundle; null for an image given as a stream.</summary>
        public string BundleName { get; }
        public Stream Stream { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBundle(string bundleName) => new BitmapDescriptor(bundleName, null);

        public static BitmapDescriptor FromStream(Stream stream) => new BitmapDescriptor(null, stream);
    }
}

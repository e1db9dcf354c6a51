// Stand-in for Xamarin.Forms.GoogleMaps' camera types: where the map looks and how near.
using System;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms.GoogleMaps
{
    /// <summary>
    /// Only the target and zoom are kept. The library's camera position also carries bearing and
    /// tilt.
    /// </summary>
    public sealed class CameraPosition
    {
        public CameraPosition(Position target, double zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public Position Target { get; }
        public double Zoom { get; }
    }

    public sealed class CameraUpdate
    {
        internal CameraUpdate(CameraPosition position)
        {
            Position = position;
        }

        internal CameraPosition Position { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewPositionZoom(Position position, double zoom) => new CameraUpdate(new CameraPosition(position, zoom));
    }
}

namespace Xamarin.Forms.GoogleMaps.Helpers
{
    /// <summary>Reads "latitude, longitude, zoom".</summary>
    public class CameraUpdateConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var parts = value.Split(',').Select(p => double.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
            if (parts.Length != 3)
                throw new FormatException($"Cannot convert \"{value}\" into {typeof(CameraUpdate)}");
            return CameraUpdateFactory.NewPositionZoom(new Position(parts[0], parts[1]), parts[2]);
        }
    }
}

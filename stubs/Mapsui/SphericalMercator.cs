// Stand-in for Mapsui's Mapsui.Projection.SphericalMercator: the spherical (web) Mercator projection.
using System;
using Mapsui.Geometries;

namespace Mapsui.Projection
{
    public static class SphericalMercator
    {
        const double Radius = 6378137;

        public static Point FromLonLat(double lon, double lat)
        {
            var x = lon * Math.PI / 180 * Radius;
            var y = Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360)) * Radius;
            return new Point(x, y);
        }

        public static Point ToLonLat(double x, double y)
        {
            var lon = x / Radius * 180 / Math.PI;
            var lat = (2 * Math.Atan(Math.Exp(y / Radius)) - Math.PI / 2) * 180 / Math.PI;
            return new Point(lon, lat);
        }
    }
}

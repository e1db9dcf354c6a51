// Stand-in for Mapsui's Mapsui.Geometries.Point (the package is not served): a plain x/y pair.
using System;

namespace Mapsui.Geometries
{
    public class Point : Geometry
    {
        public Point() { }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        /// <summary>The straight distance to another point, in the points' units.</summary>
        public double Distance(Point point)
        {
            return Math.Sqrt(Math.Pow(X - point.X, 2) + Math.Pow(Y - point.Y, 2));
        }
    }
}

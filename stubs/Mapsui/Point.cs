// Stand-in for Mapsui's Mapsui.Geometries.Point (the package is not served): a plain x/y pair.
namespace Mapsui.Geometries
{
    public class Point
    {
        public Point() { }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}

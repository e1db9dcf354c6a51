// Stand-in for Mapsui's other geometries (Mapsui.Geometries): what a feature has as its shape.
using System.Collections.Generic;
using System.Linq;

namespace Mapsui.Geometries
{
    public abstract class Geometry
    {
    }

    /// <summary>A closed line of points.</summary>
    public class LinearRing : Geometry
    {
        public LinearRing(IEnumerable<Point> vertices)
        {
            Vertices = vertices.ToList();
        }

        public IList<Point> Vertices { get; }
    }

    public class Polygon : Geometry
    {
        public Polygon(LinearRing exteriorRing)
        {
            ExteriorRing = exteriorRing;
        }

        public LinearRing ExteriorRing { get; }
    }
}

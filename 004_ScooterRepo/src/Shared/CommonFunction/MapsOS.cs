/*
 * Projects longitude and latitude to a Mapsui spherical Mercator point. When
 * Consts.LastKnowPosition is set, its X and Y are used as longitude and latitude, and the given
 * coordinates are ignored.
 */
using Mapsui.Geometries;
using Mapsui.Projection;
using Scooter.Repo.Shared.Tools;


namespace Scooter.Repo.Shared.CommonFunction
{
    public static class MapsOS
    {
        
        public static Point GetLastKnownPosition(double lon,double lat)
        {
            if (!ReferenceEquals(Consts.LastKnowPosition, null))
            {
                return SphericalMercator.FromLonLat(Consts.LastKnowPosition.X, Consts.LastKnowPosition.Y);
            }

            return SphericalMercator.FromLonLat(lon, lat);
        }
    }
}

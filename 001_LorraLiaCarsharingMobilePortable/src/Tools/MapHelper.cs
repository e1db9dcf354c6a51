/*
 * Computes the great-circle distance between two latitude/longitude points given in degrees, using
 * the spherical law of cosines.
 */
using System;
using System.Linq;
using Xamarin.Forms.GoogleMaps;

namespace LorraLia.Carsharing.Mobile.Portable.Tools
{
    public static class MapHelper
    {
        public static double CalculateDistance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            double theta = lon1 - lon2;
            double dist = Math.Sin(Deg2Rad(lat1)) * Math.Sin(Deg2Rad(lat2)) + Math.Cos(Deg2Rad(lat1)) * Math.Cos(Deg2Rad(lat2)) * Math.Cos(Deg2Rad(theta));
            // Rounding can push the cosine just past ±1, as with identical points, and Acos would
            // then return NaN.
            dist = Math.Min(1.0, Math.Max(-1.0, dist));
            dist = Math.Acos(dist);
            dist = Rad2Deg(dist);
            // Each degree of arc is 60 nautical miles, and 1.1515 converts those to statute miles.
            dist = dist * 60 * 1.1515;

            // 'K' gives kilometres and 'N' nautical miles; any other unit leaves the result in
            // statute miles.
            if (unit == 'K')
            {
                dist = dist * 1.609344;
            }
            else if (unit == 'N')
            {
                dist = dist * 0.8684;
            }
            return (dist);
        }

        private static double Deg2Rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        private static double Rad2Deg(double rad)
        {
            return (rad / Math.PI * 180.0);
        }
    }
}

// Stand-in for Xamarin.Essentials' Geolocation and Location: the device's position ("lat,lon" from
// PhoneDevice.DeviceIO.Position; none when it has no fix) and distances on the Earth.
using System;
using System.Globalization;
using System.Threading.Tasks;
using PhoneDevice;

namespace Xamarin.Essentials
{
    public enum DistanceUnits
    {
        Kilometers = 0,
        Miles = 1
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = DateTimeOffset.UtcNow;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>Great-circle (haversine) distance.</summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var dLat = Rad(latitudeEnd - latitudeStart);
            var dLon = Rad(longitudeEnd - longitudeStart);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(Rad(latitudeStart)) * Math.Cos(Rad(latitudeEnd)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            var km = 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return units == DistanceUnits.Miles ? km / 1.609344 : km;
        }
    }

    public static class LocationExtensions
    {
        public static double CalculateDistance(this Location locationStart, double latitudeEnd, double longitudeEnd, DistanceUnits units) =>
            Location.CalculateDistance(locationStart.Latitude, locationStart.Longitude, latitudeEnd, longitudeEnd, units);
    }

    public static class Geolocation
    {
        /// <summary>
        /// Here both methods read the same current position, giving null without a fix. In the
        /// library, GetLastKnownLocationAsync returns a cached fix and GetLocationAsync asks the
        /// device for a fresh one.
        /// </summary>
        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Current());

        public static Task<Location> GetLocationAsync() => Task.FromResult(Current());

        static Location Current()
        {
            var parts = DeviceIO.Position?.Split(',');
            if (parts == null || parts.Length != 2)
                return null;
            return new Location(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }
}

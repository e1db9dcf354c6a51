// Stand-in for Plugin.Geolocator's CrossGeolocator: the device's position (PhoneDevice's
// DeviceIO.Position, "lat,lon"; none when it is null), read on request and watched while listening.
using System;
using System.Globalization;
using System.Threading.Tasks;
using PhoneDevice;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    /// <summary>
    /// Holds only latitude and longitude. The plugin's Position also carries a timestamp, accuracy,
    /// altitude, heading and speed.
    /// </summary>
    public class Position
    {
        public Position() { }

        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        event EventHandler<PositionEventArgs> PositionChanged;
        Task<Position> GetLastKnownLocationAsync();
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new GeolocatorImplementation();
    }

    public class GeolocatorImplementation : IGeolocator
    {
        int listening; // the number of the current listening; 0 when not listening

        public double DesiredAccuracy { get; set; } = 100;
        public bool IsListening => listening != 0;
        public event EventHandler<PositionEventArgs> PositionChanged;

        public Task<Position> GetLastKnownLocationAsync() => Task.FromResult(Read());

        /// <summary>Checks the device's position every minimumTime and raises PositionChanged when it moved.</summary>
        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false)
        {
            // DesiredAccuracy, minimumDistance and includeHeading have no effect here, and any
            // change of the position text counts as a move. The plugin hands these settings to the
            // platform's location service.
            if (IsListening)
                throw new InvalidOperationException("Already listening");
            var number = Environment.TickCount | 1;
            listening = number;
            _ = Watch(number, minimumTime); // not an async void: the phone's loop would count it as work forever
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            var was = IsListening;
            listening = 0;
            return Task.FromResult(was);
        }

        async Task Watch(int number, TimeSpan period)
        {
            var last = DeviceIO.Position;
            while (true)
            {
                await Task.Delay(period);
                if (listening != number)
                    return;
                var now = DeviceIO.Position;
                if (now != last && Read() is Position position)
                    PositionChanged?.Invoke(this, new PositionEventArgs(position));
                last = now;
            }
        }

        static Position Read()
        {
            var parts = DeviceIO.Position?.Split(',');
            if (parts == null || parts.Length != 2)
                return null;
            return new Position(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }
}

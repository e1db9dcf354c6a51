/*
 * Keeps app-wide map-symbol styling, map refresh, GPS and default-point settings in static
 * properties. Only the instance constructor assigns them, so they stay null or zero until some
 * Configuration is created, and each later construction resets any changed values.
 * PermissionLoginToStore pairs a login with a password.
 */
using Mapsui.Geometries;
using Mapsui.Styles;

namespace LorraLia.Carsharing.Mobile.Portable.Model
{
    public class Configuration
    {
        public static double SymbolScale { get; set; }
        public static Brush Fill { get; set; }
        public static Pen Outline { get; set; }
        public static double Opacity { get; set; }
        public static int MapResolutionZoom { get; set; }
        public static int MapRefreshTimeInMillisecond { get; set; }
        public static bool IsMapRefreshActive { get; set; }
        public static int GpsDesiredAccuracy { get; set; }
        public static int GpsTimeoutInSeconds { get; set; }
        public static Point DefaultPoint { get; set; }

        public Configuration()
        {
            SymbolScale = 0.8;
            // Mapsui Color takes red, green, blue and alpha, so this is red at alpha 100 of 255.
            Fill = new Brush(new Color(255, 0, 0, 100));
            Outline = new Pen(Color.Black, 1);
            Opacity = 0.05;

            MapResolutionZoom = 16;
            MapRefreshTimeInMillisecond = 5000; //1s = 1000ms
            IsMapRefreshActive = true;

            GpsDesiredAccuracy = 50;

            GpsTimeoutInSeconds = 10;

            DefaultPoint = new Point(21, 50);
        }
    }

    public class PermissionLoginToStore
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }
}

// The renderer's part for the stand-ins of outside packages: popups (Rg.Plugins.Popup), map pins
// (Xamarin.Forms.GoogleMaps) and map features (Mapsui.UI.Forms).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mapsui.Layers;
using Mapsui.Projection;
using Mapsui.Providers;
using Mapsui.UI.Forms;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using GoogleMap = Xamarin.Forms.GoogleMaps.Map;
using GooglePin = Xamarin.Forms.GoogleMaps.Pin;
using Xamarin.Forms.GoogleMaps;

namespace PhoneHost
{
    public sealed partial class Phone
    {
        static IEnumerable<Page> Popups() => PopupNavigation.Instance.PopupStack;

        static bool PopupBack() => PopupNavigation.SendBackButtonPressed();

        void ClosePopups()
        {
            if (!Popups().Any()) return;
            loop.Execute(() => PopupNavigation.Instance.PopAllAsync());
            while (loop.HasQueued) loop.RunOne(0);
        }

        // Views whose content a renderer draws: a map shows where it looks, its areas and pins.
        bool WalkPackageView(Element element, int depth, List<string> lines, Shot shot, bool compact)
        {
            var indent = compact ? "" : new string(' ', 2 * depth);
            if (element is GoogleMap map)
            {
                lines.Add(indent + FormattableString.Invariant($"centre at {map.CameraPosition.Target.Latitude:0.######}, {map.CameraPosition.Target.Longitude:0.######}"));
                foreach (var polygon in map.Polygons)
                    lines.Add(indent + $"area ({polygon.Positions.Count} points)");
                foreach (var pin in map.Pins.Where(p => p.IsVisible))
                {
                    shot.Reach((map, pin), pin.Label);
                    shot.Reach((map, pin), "pin"); // a pin with no label: "tap pin #N"
                    lines.Add((compact ? "" : new string(' ', 2 * depth)) + $"pin {Quote(pin.Label)} at {pin.Position}" + (pin == map.SelectedPin ? " (selected)" : ""));
                }
                return true;
            }
            if (element is MapView mapView)
            {
                var centre = SphericalMercator.ToLonLat(mapView.Map.Viewport.Center.X, mapView.Map.Viewport.Center.Y);
                lines.Add(indent + FormattableString.Invariant($"centre at {centre.Y:0.######}, {centre.X:0.######}"));
                foreach (var layer in mapView.Map.Layers.OfType<Layer>().Where(l => l.DataSource != null))
                    foreach (var feature in layer.DataSource.Features)
                    {
                        var label = feature["Label"]?.ToString();
                        shot.Reach((mapView.Map, feature), label);
                        var at = feature.Geometry is Mapsui.Geometries.Point point ? SphericalMercator.ToLonLat(point.X, point.Y) : null;
                        lines.Add((compact ? "" : new string(' ', 2 * depth)) + $"{layer.Name}: {Quote(label)}"
                            + (at != null ? FormattableString.Invariant($" at {at.Y:0.######}, {at.X:0.######}") : $" ({feature.Geometry?.GetType().Name.ToLowerInvariant()})"));
                    }
                return true;
            }
            return false;
        }

        // The user drags a map until its centre is at "LAT,LON".
        Action Pan(string rest)
        {
            var space = rest.LastIndexOf(' ');
            var map = (GoogleMap)Find(space < 0 ? "" : rest.Substring(0, space), t => t is GoogleMap);
            var at = rest.Substring(space + 1).Split(',');
            if (at.Length != 2 || !double.TryParse(at[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                || !double.TryParse(at[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
                throw new CommandException("pan [NAME] LAT,LON");
            // A real drag moves the camera in many small gesture steps. Here the camera jumps to
            // the position in one MoveCamera call and keeps its current zoom.
            return () => map.MoveCamera(CameraUpdateFactory.NewPositionZoom(new Position(lat, lon), map.CameraPosition.Zoom));
        }

        // A tap on what a package's view draws (a map pin or feature); null when the target is not one.
        static Action TapPackage(object target)
        {
            if (target is ValueTuple<GoogleMap, GooglePin> mapPin)
                return () => mapPin.Item1.SendPinClicked(mapPin.Item2);
            if (target is ValueTuple<Mapsui.Map, IFeature> mapFeature)
                return () => mapFeature.Item1.SendInfo(mapFeature.Item2);
            return null;
        }
    }
}

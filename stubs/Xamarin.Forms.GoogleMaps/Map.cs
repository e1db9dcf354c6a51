// Stand-in for Xamarin.Forms.GoogleMaps' Map: the pins and areas it shows, its camera and pin clicks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.GoogleMaps
{
    public enum MapType
    {
        Normal,
        Satellite,
        Hybrid
    }

    public sealed class UiSettings
    {
        public bool MyLocationButtonEnabled { get; set; }
        public bool ZoomControlsEnabled { get; set; } = true;
    }

    public class PinClickedEventArgs : EventArgs
    {
        public PinClickedEventArgs(Pin pin)
        {
            Pin = pin;
        }

        public Pin Pin { get; }

        /// <summary>Set by a handler that does its own selection.</summary>
        public bool Handled { get; set; }
    }

    public class Map : View
    {
        public static readonly BindableProperty InitialCameraUpdateProperty = BindableProperty.Create(
            nameof(InitialCameraUpdate), typeof(CameraUpdate), typeof(Map),
            CameraUpdateFactory.NewPositionZoom(new Position(0, 0), 0),
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                // The first camera applies only while the map has not been moved.
                var map = (Map)bindable;
                if (!map.cameraMoved)
                    map.CameraPosition = ((CameraUpdate)newValue).Position;
            });

        bool cameraMoved;
        Pin selectedPin;

        public Map()
        {
            CameraPosition = InitialCameraUpdate.Position;
        }

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public IList<Polygon> Polygons { get; } = new ObservableCollection<Polygon>();
        public MapType MapType { get; set; } = MapType.Normal;
        public bool MyLocationEnabled { get; set; }
        public UiSettings UiSettings { get; } = new UiSettings();

        public CameraUpdate InitialCameraUpdate
        {
            get => (CameraUpdate)GetValue(InitialCameraUpdateProperty);
            set => SetValue(InitialCameraUpdateProperty, value);
        }

        /// <summary>Where the map looks now.</summary>
        public CameraPosition CameraPosition { get; private set; }

        public Pin SelectedPin
        {
            get => selectedPin;
            set
            {
                selectedPin = value;
                OnPropertyChanged();
            }
        }

        public event EventHandler<PinClickedEventArgs> PinClicked;

        public void MoveCamera(CameraUpdate cameraUpdate)
        {
            cameraMoved = true;
            CameraPosition = cameraUpdate.Position;
            OnPropertyChanged(nameof(CameraPosition));
        }

        /// <summary>Shows the span's circle in a map about 360 points wide.</summary>
        public void MoveToRegion(MapSpan mapSpan, bool animate = true)
        {
            var metersPerPointAtZoom0 = 156543.03392 * Math.Cos(mapSpan.Center.Latitude * Math.PI / 180);
            var zoom = Math.Log(metersPerPointAtZoom0 * 360 / (2 * mapSpan.Radius.Meters), 2);
            MoveCamera(CameraUpdateFactory.NewPositionZoom(mapSpan.Center, Math.Max(0, Math.Min(21, zoom))));
        }

        /// <summary>
        /// For the phone's renderer: the user tapped this pin. Raises PinClicked; unless a handler
        /// marks it handled, the pin becomes the selected one. Returns whether it was handled.
        /// </summary>
        public bool SendPinClicked(Pin pin)
        {
            var args = new PinClickedEventArgs(pin);
            PinClicked?.Invoke(this, args);
            if (!args.Handled)
                SelectedPin = pin;
            return args.Handled;
        }
    }
}

// Stand-in for Mapsui's Map: its layers, the layers whose features answer a tap, where it looks,
// and the Info event a tap on a feature raises.
using System;
using System.Collections.Generic;
using System.Linq;
using Mapsui.Geometries;
using Mapsui.Layers;
using Mapsui.Providers;
using Mapsui.UI;

namespace Mapsui.UI
{
    public class InfoEventArgs : EventArgs
    {
        public IFeature Feature { get; set; }
        public ILayer Layer { get; set; }
    }
}

namespace Mapsui
{
    public class Viewport
    {
        public Point Center { get; set; } = new Point(0, 0);
        public double Resolution { get; set; }
    }

    public class Map
    {
        public IList<ILayer> Layers { get; } = new List<ILayer>();
        public IList<ILayer> InfoLayers { get; } = new List<ILayer>();
        public Viewport Viewport { get; } = new Viewport();

        /// <summary>The resolutions of the zoom levels of the first tile layer.</summary>
        public IReadOnlyList<double> Resolutions => Layers.OfType<TileLayer>().FirstOrDefault()?.Resolutions ?? new double[0];

        public event EventHandler<InfoEventArgs> Info;

        public void NavigateTo(Point center)
        {
            Viewport.Center = new Point(center.X, center.Y);
        }

        public void NavigateTo(double resolution)
        {
            Viewport.Resolution = resolution;
        }

        /// <summary>
        /// For the phone's renderer: the user tapped this feature. Raises Info when the feature is
        /// in one of the InfoLayers; returns whether it was.
        /// </summary>
        public bool SendInfo(IFeature feature)
        {
            var layer = InfoLayers.OfType<Layer>().FirstOrDefault(l => l.DataSource?.Features.Contains(feature) == true);
            if (layer == null)
                return false;
            Info?.Invoke(this, new InfoEventArgs { Feature = feature, Layer = layer });
            return true;
        }
    }
}

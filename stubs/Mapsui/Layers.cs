// Stand-in for Mapsui's Mapsui.Layers and the OpenStreetMap tile layer (Mapsui.Utilities): what a
// map shows, one layer over another.
using System;
using System.Collections.Generic;
using System.Linq;
using Mapsui.Layers;
using Mapsui.Providers;
using Mapsui.Styles;

namespace Mapsui.Layers
{
    public interface ILayer
    {
        string Name { get; set; }
    }

    public class Layer : ILayer
    {
        public Layer() { }

        public Layer(string layerName)
        {
            Name = layerName;
        }

        public string Name { get; set; }
        public IProvider DataSource { get; set; }
        public IStyle Style { get; set; }
    }

    public class MemoryLayer : Layer
    {
    }

    /// <summary>A layer of map tiles from a tile server, with the resolutions of its zoom levels (metres per pixel).</summary>
    public class TileLayer : ILayer
    {
        public TileLayer(string name, string urlFormat, int zoomLevels)
        {
            Name = name;
            UrlFormat = urlFormat;
            // Web Mercator tiles of 256 pixels: level 0 shows the whole world in one tile.
            Resolutions = Enumerable.Range(0, zoomLevels).Select(z => 2 * Math.PI * 6378137 / 256 / Math.Pow(2, z)).ToList();
        }

        public string Name { get; set; }
        public string UrlFormat { get; }
        public IReadOnlyList<double> Resolutions { get; }
    }
}

namespace Mapsui.Utilities
{
    public static class OpenStreetMap
    {
        public static TileLayer CreateTileLayer()
        {
            return new TileLayer("OpenStreetMap", "https://tile.openstreetmap.org/{z}/{x}/{y}.png", 20);
        }
    }
}

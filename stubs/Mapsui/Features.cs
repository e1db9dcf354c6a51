// Stand-in for Mapsui's Mapsui.Providers: features (a geometry with named attributes and styles)
// and the provider that holds them in memory.
using System.Collections.Generic;
using System.Linq;
using Mapsui.Geometries;
using Mapsui.Styles;

namespace Mapsui.Providers
{
    public interface IFeature
    {
        Geometry Geometry { get; set; }
        ICollection<IStyle> Styles { get; }
        object this[string key] { get; set; }
    }

    public class Feature : IFeature
    {
        readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

        public Geometry Geometry { get; set; }
        public ICollection<IStyle> Styles { get; } = new List<IStyle>();

        /// <summary>An attribute; null when the feature has none of that name.</summary>
        public object this[string key]
        {
            get => attributes.TryGetValue(key, out var value) ? value : null;
            set => attributes[key] = value;
        }
    }

    public class Features : List<IFeature>
    {
    }

    public interface IProvider
    {
        IEnumerable<IFeature> Features { get; }
    }

    public class MemoryProvider : IProvider
    {
        public MemoryProvider(IEnumerable<IFeature> features)
        {
            Features = features.ToList();
        }

        public IEnumerable<IFeature> Features { get; }
    }
}

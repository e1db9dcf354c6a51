// Stand-in for Xamarin.Forms.GoogleMaps.Clustering's ClusteredMap: a Map (no clustering is called).
namespace Xamarin.Forms.GoogleMaps.Clustering
{
    public class ClusteredMap : Map
    {
    }
}

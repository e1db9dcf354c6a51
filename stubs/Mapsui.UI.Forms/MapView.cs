// Stand-in for Mapsui.UI.Forms' MapView: a Xamarin.Forms view showing a Mapsui map; the phone's
// renderer draws its layers and passes taps on features to Map.SendInfo.
using Xamarin.Forms;

namespace Mapsui.UI.Forms
{
    public class MapView : View
    {
        public Map Map { get; set; } = new Map();
    }
}

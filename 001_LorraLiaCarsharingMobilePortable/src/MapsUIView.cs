using Mapsui.UI.Forms;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// The OpenStreetMap view of MapsOSPage: the platform draws NativeMap and raises its Info
    /// event on a tap.
    /// </summary>
    public class MapsUIView : MapView
    {
        public Mapsui.Map NativeMap => Map;
    }
}

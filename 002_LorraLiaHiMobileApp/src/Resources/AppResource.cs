using System.Resources;

namespace LorraLia.Hi.MobileApp.Resources
{
    /// <summary>
    /// The map pin images of AppResource.resx; the PNG files are not in the repository, so the
    /// resx holds none yet and each property reads null.
    /// </summary>
    internal class AppResource
    {
        static readonly ResourceManager ResourceManager = new ResourceManager("LorraLia.Hi.MobileApp.Resources.AppResource", typeof(AppResource).Assembly);

        internal static byte[] map_pin => (byte[])ResourceManager.GetObject("map_pin");
        internal static byte[] map_pin_select => (byte[])ResourceManager.GetObject("map_pin_select");
        internal static byte[] map_pin_party => (byte[])ResourceManager.GetObject("map_pin_party");
        internal static byte[] map_pin_party_select => (byte[])ResourceManager.GetObject("map_pin_party_select");
        internal static byte[] map_pin_eat => (byte[])ResourceManager.GetObject("map_pin_eat");
        internal static byte[] map_pin_eat_select => (byte[])ResourceManager.GetObject("map_pin_eat_select");
        internal static byte[] clusterCircle => (byte[])ResourceManager.GetObject("clusterCircle");
    }
}

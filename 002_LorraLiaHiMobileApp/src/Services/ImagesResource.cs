/*
 * Static accessors that return the raw bytes of map pin images from the app resources: a plain and
 * a selected variant for the default, party and eat pins, plus a single cluster circle image.
 */
using LorraLia.Hi.MobileApp.Resources;

namespace LorraLia.Hi.MobileApp.Services
{
    public class ImagesResource
    {
        public static byte[] GetDefault()
        { return AppResource.map_pin; }
        public static byte[] GetDefaultSelect()
        { return AppResource.map_pin_select; }
        public static byte[] GetParty()
        { return AppResource.map_pin_party; }
        public static byte[] GetPartySelect()
        { return AppResource.map_pin_party_select; }
        public static byte[] GetEat()
        { return AppResource.map_pin_eat; }
        public static byte[] GetEatSelect()
        { return AppResource.map_pin_eat_select; }
        public static byte[] GetCircle()
        { return AppResource.clusterCircle; }
    }
}

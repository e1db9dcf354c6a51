/*
 * Device details for a use-ticket request, kept as a separate type over DeviceStruct that adds no
 * members of its own.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class UseTicketRequestDeviceStruct : DeviceStruct
    {
        public UseTicketRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Passes all six values unchanged, in the same order, to the DeviceStruct constructor.
        /// </summary>
        public UseTicketRequestDeviceStruct(string deviceName = default, string deviceIp = default,
            string deviceOs = default, string deviceInfo = default, string appVersion = default,
            DeviceStructLocation location = default)
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {

        }
    }
}

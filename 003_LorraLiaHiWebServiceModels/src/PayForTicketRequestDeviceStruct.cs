using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device details for a ticket payment request. Serialization and members come entirely from
    /// DeviceStruct, and this type only gives the request its own schema type.
    /// </summary>
    public class PayForTicketRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the PayForTicketRequestDeviceStruct
        /// class.
        /// </summary>
        public PayForTicketRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the PayForTicketRequestDeviceStruct
        /// class.
        /// </summary>
        public PayForTicketRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferMapRequestDeviceStruct
    /// </summary>
    public partial class GetMyOfferMapRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferMapRequestDeviceStruct class.
        /// </summary>
        public GetMyOfferMapRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferMapRequestDeviceStruct class.
        /// </summary>
        public GetMyOfferMapRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

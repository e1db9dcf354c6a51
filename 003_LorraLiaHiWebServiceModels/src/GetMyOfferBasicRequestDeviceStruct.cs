using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferBasicRequestDeviceStruct
    /// </summary>
    public partial class GetMyOfferBasicRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferBasicRequestDeviceStruct class.
        /// </summary>
        public GetMyOfferBasicRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferBasicRequestDeviceStruct class.
        /// </summary>
        public GetMyOfferBasicRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferImageRequestDeviceStruct
    /// </summary>
    public partial class GetMyOfferImageRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferImageRequestDeviceStruct class.
        /// </summary>
        public GetMyOfferImageRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferImageRequestDeviceStruct class.
        /// </summary>
        public GetMyOfferImageRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageOfferDtoRequestDeviceStruct
    /// </summary>
    public partial class GetNextPageOfferDtoRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageOfferDtoRequestDeviceStruct class.
        /// </summary>
        public GetNextPageOfferDtoRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageOfferDtoRequestDeviceStruct class.
        /// </summary>
        public GetNextPageOfferDtoRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

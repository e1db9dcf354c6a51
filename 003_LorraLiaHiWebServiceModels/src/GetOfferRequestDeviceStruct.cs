using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferRequestDeviceStruct
    /// </summary>
    public partial class GetOfferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public GetOfferRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the GetOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public GetOfferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

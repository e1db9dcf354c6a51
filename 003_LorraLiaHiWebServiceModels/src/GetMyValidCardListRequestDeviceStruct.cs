using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyValidCardListRequestDeviceStruct
    /// </summary>
    public partial class GetMyValidCardListRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyValidCardListRequestDeviceStruct class.
        /// </summary>
        public GetMyValidCardListRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyValidCardListRequestDeviceStruct class.
        /// </summary>
        public GetMyValidCardListRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

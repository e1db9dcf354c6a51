using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyCardListRequestDeviceStruct
    /// </summary>
    public partial class GetMyCardListRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetMyCardListRequestDeviceStruct
        /// class.
        /// </summary>
        public GetMyCardListRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the GetMyCardListRequestDeviceStruct
        /// class.
        /// </summary>
        public GetMyCardListRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatsRequestDeviceStruct
    /// </summary>
    public partial class GetMyChatsRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatsRequestDeviceStruct class.
        /// </summary>
        public GetMyChatsRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatsRequestDeviceStruct class.
        /// </summary>
        public GetMyChatsRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

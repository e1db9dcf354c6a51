using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatMessagesRequestDeviceStruct
    /// </summary>
    public partial class GetMyChatMessagesRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatMessagesRequestDeviceStruct class.
        /// </summary>
        public GetMyChatMessagesRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatMessagesRequestDeviceStruct class.
        /// </summary>
        public GetMyChatMessagesRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

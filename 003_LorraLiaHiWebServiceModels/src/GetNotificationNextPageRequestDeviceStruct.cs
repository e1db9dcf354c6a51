using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNotificationNextPageRequestDeviceStruct
    /// </summary>
    public partial class GetNotificationNextPageRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageRequestDeviceStruct class.
        /// </summary>
        public GetNotificationNextPageRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageRequestDeviceStruct class.
        /// </summary>
        public GetNotificationNextPageRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

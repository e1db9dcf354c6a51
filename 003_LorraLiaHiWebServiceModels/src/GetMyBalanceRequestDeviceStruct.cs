using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyBalanceRequestDeviceStruct
    /// </summary>
    public partial class GetMyBalanceRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetMyBalanceRequestDeviceStruct
        /// class.
        /// </summary>
        public GetMyBalanceRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the GetMyBalanceRequestDeviceStruct
        /// class.
        /// </summary>
        public GetMyBalanceRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

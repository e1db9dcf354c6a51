using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextTicketsPageRequestDeviceStruct
    /// </summary>
    public partial class GetNextTicketsPageRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextTicketsPageRequestDeviceStruct class.
        /// </summary>
        public GetNextTicketsPageRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextTicketsPageRequestDeviceStruct class.
        /// </summary>
        public GetNextTicketsPageRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferFeedbackRequestDeviceStruct
    /// </summary>
    public partial class GetOfferFeedbackRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetOfferFeedbackRequestDeviceStruct class.
        /// </summary>
        public GetOfferFeedbackRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetOfferFeedbackRequestDeviceStruct class.
        /// </summary>
        public GetOfferFeedbackRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetRecommendationRequestDeviceStruct
    /// </summary>
    public partial class SetRecommendationRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetRecommendationRequestDeviceStruct class.
        /// </summary>
        public SetRecommendationRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetRecommendationRequestDeviceStruct class.
        /// </summary>
        public SetRecommendationRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

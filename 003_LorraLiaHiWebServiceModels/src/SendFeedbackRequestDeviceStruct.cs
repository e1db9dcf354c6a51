namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SendFeedbackRequestDeviceStruct
    /// </summary>
    public partial class SendFeedbackRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SendFeedbackRequestDeviceStruct class.
        /// </summary>
        public SendFeedbackRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SendFeedbackRequestDeviceStruct class.
        /// </summary>
        public SendFeedbackRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

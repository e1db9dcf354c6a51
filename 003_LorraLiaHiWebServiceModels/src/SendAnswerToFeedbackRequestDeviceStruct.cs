namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SendAnswerToFeedbackRequestDeviceStruct
    /// </summary>
    public partial class SendAnswerToFeedbackRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SendAnswerToFeedbackRequestDeviceStruct class.
        /// </summary>
        public SendAnswerToFeedbackRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SendAnswerToFeedbackRequestDeviceStruct class.
        /// </summary>
        public SendAnswerToFeedbackRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SendSmsCodeRequestDeviceStruct
    /// </summary>
    public partial class SendSmsCodeRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SendSmsCodeRequestDeviceStruct class.
        /// </summary>
        public SendSmsCodeRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SendSmsCodeRequestDeviceStruct class.
        /// </summary>
        public SendSmsCodeRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

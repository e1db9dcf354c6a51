namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetChatSettingsRequestDeviceStruct
    /// </summary>
    public partial class SetChatSettingsRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetChatSettingsRequestDeviceStruct class.
        /// </summary>
        public SetChatSettingsRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetChatSettingsRequestDeviceStruct class.
        /// </summary>
        public SetChatSettingsRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

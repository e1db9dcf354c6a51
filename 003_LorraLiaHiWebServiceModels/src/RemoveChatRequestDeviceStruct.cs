namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// RemoveChatRequestDeviceStruct
    /// </summary>
    public partial class RemoveChatRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the RemoveChatRequestDeviceStruct
        /// class.
        /// </summary>
        public RemoveChatRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the RemoveChatRequestDeviceStruct
        /// class.
        /// </summary>
        public RemoveChatRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

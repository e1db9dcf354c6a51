namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveUserProfileRequestDeviceStruct
    /// </summary>
    public partial class SaveUserProfileRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveUserProfileRequestDeviceStruct class.
        /// </summary>
        public SaveUserProfileRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveUserProfileRequestDeviceStruct class.
        /// </summary>
        public SaveUserProfileRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

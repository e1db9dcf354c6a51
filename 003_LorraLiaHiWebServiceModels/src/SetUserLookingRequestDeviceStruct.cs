namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetUserLookingRequestDeviceStruct
    /// </summary>
    public partial class SetUserLookingRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetUserLookingRequestDeviceStruct class.
        /// </summary>
        public SetUserLookingRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetUserLookingRequestDeviceStruct class.
        /// </summary>
        public SetUserLookingRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

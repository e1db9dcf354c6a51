namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetOtherAccountInfoRequestDeviceStruct
    /// </summary>
    public partial class SetOtherAccountInfoRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetOtherAccountInfoRequestDeviceStruct class.
        /// </summary>
        public SetOtherAccountInfoRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetOtherAccountInfoRequestDeviceStruct class.
        /// </summary>
        public SetOtherAccountInfoRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// RemoveMyMessageRequestDeviceStruct
    /// </summary>
    public partial class RemoveMyMessageRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// RemoveMyMessageRequestDeviceStruct class.
        /// </summary>
        public RemoveMyMessageRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// RemoveMyMessageRequestDeviceStruct class.
        /// </summary>
        public RemoveMyMessageRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetCardParamsRequestDeviceStruct
    /// </summary>
    public partial class SetCardParamsRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetCardParamsRequestDeviceStruct class.
        /// </summary>
        public SetCardParamsRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetCardParamsRequestDeviceStruct class.
        /// </summary>
        public SetCardParamsRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

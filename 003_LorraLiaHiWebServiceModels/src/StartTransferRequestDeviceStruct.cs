namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// StartTransferRequestDeviceStruct
    /// </summary>
    public partial class StartTransferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// StartTransferRequestDeviceStruct class.
        /// </summary>
        public StartTransferRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// StartTransferRequestDeviceStruct class.
        /// </summary>
        public StartTransferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

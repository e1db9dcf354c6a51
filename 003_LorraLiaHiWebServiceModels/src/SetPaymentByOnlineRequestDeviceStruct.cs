namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetPaymentByOnlineRequestDeviceStruct
    /// </summary>
    public partial class SetPaymentByOnlineRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetPaymentByOnlineRequestDeviceStruct class.
        /// </summary>
        public SetPaymentByOnlineRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetPaymentByOnlineRequestDeviceStruct class.
        /// </summary>
        public SetPaymentByOnlineRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetPaymentByBalanceRequestDeviceStruct
    /// </summary>
    public partial class SetPaymentByBalanceRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetPaymentByBalanceRequestDeviceStruct class.
        /// </summary>
        public SetPaymentByBalanceRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetPaymentByBalanceRequestDeviceStruct class.
        /// </summary>
        public SetPaymentByBalanceRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetCardAsDepositRequestDeviceStruct
    /// </summary>
    public partial class SetCardAsDepositRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetCardAsDepositRequestDeviceStruct class.
        /// </summary>
        public SetCardAsDepositRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetCardAsDepositRequestDeviceStruct class.
        /// </summary>
        public SetCardAsDepositRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveMyOfferBasicRequestDeviceStruct
    /// </summary>
    public partial class SaveMyOfferBasicRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferBasicRequestDeviceStruct class.
        /// </summary>
        public SaveMyOfferBasicRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferBasicRequestDeviceStruct class.
        /// </summary>
        public SaveMyOfferBasicRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

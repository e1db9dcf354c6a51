namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveMyOfferMapRequestDeviceStruct
    /// </summary>
    public partial class SaveMyOfferMapRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferMapRequestDeviceStruct class.
        /// </summary>
        public SaveMyOfferMapRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferMapRequestDeviceStruct class.
        /// </summary>
        public SaveMyOfferMapRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

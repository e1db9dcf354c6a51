namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveMyOfferImageRequestDeviceStruct
    /// </summary>
    public partial class SaveMyOfferImageRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferImageRequestDeviceStruct class.
        /// </summary>
        public SaveMyOfferImageRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferImageRequestDeviceStruct class.
        /// </summary>
        public SaveMyOfferImageRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

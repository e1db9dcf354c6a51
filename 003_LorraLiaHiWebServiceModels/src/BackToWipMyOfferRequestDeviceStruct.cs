namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the BackToWipMyOffer request. It adds no members, so it serializes
    /// exactly like DeviceStruct.
    /// </summary>
    public class BackToWipMyOfferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the BackToWipMyOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public BackToWipMyOfferRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BackToWipMyOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public BackToWipMyOfferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

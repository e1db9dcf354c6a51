namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the add-offer request. It adds no members, so it serializes exactly like
    /// DeviceStruct.
    /// </summary>
    public class AddOfferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the AddOfferRequestDeviceStruct class.
        /// </summary>
        public AddOfferRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferRequestDeviceStruct class.
        /// </summary>
        public AddOfferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

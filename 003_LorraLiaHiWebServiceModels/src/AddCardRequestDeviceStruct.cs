namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the add-card request. It adds no members, so it serializes exactly like
    /// DeviceStruct.
    /// </summary>
    public class AddCardRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the AddCardRequestDeviceStruct class.
        /// </summary>
        public AddCardRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddCardRequestDeviceStruct class.
        /// </summary>
        public AddCardRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

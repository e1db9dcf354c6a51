namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the buy-ticket request. It adds no members, so it serializes exactly like
    /// DeviceStruct.
    /// </summary>
    public class BuyTicketRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the BuyTicketRequestDeviceStruct class.
        /// </summary>
        public BuyTicketRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BuyTicketRequestDeviceStruct class.
        /// </summary>
        public BuyTicketRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

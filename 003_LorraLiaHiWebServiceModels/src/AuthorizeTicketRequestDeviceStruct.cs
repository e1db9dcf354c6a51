namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the authorize-ticket request. It adds no members, so it serializes
    /// exactly like DeviceStruct.
    /// </summary>
    public class AuthorizeTicketRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketRequestDeviceStruct
        /// class.
        /// </summary>
        public AuthorizeTicketRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketRequestDeviceStruct
        /// class.
        /// </summary>
        public AuthorizeTicketRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the check-transfer request. It adds no members, so it serializes exactly
    /// like DeviceStruct.
    /// </summary>
    public class CheckTransferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the CheckTransferRequestDeviceStruct
        /// class.
        /// </summary>
        public CheckTransferRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CheckTransferRequestDeviceStruct
        /// class.
        /// </summary>
        public CheckTransferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

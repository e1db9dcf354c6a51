namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the check-code-to-recover-password request. It adds no members, so it
    /// serializes exactly like DeviceStruct.
    /// </summary>
    public class CheckCodeToRecoverPasswordRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// CheckCodeToRecoverPasswordRequestDeviceStruct class.
        /// </summary>
        public CheckCodeToRecoverPasswordRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// CheckCodeToRecoverPasswordRequestDeviceStruct class.
        /// </summary>
        public CheckCodeToRecoverPasswordRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

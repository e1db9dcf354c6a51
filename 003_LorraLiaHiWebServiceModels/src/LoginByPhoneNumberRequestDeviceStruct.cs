using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device type for sign-in by phone number. When built from a DeviceStruct, Location is always
    /// null, and the source must not be null.
    /// </summary>
    public class LoginByPhoneNumberRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the LoginByPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public LoginByPhoneNumberRequestDeviceStruct(DeviceStruct deviceStruct) : base(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public LoginByPhoneNumberRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public LoginByPhoneNumberRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device type for Google sign-in. The copy constructor always passes null for Location and
    /// keeps the other five fields.
    /// </summary>
    public class LoginByGoogleRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the LoginByGoogleRequestDeviceStruct class.
        /// </summary>
        public LoginByGoogleRequestDeviceStruct(DeviceStruct deviceStruct) : base(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByGoogleRequestDeviceStruct class.
        /// </summary>
        public LoginByGoogleRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByGoogleRequestDeviceStruct class.
        /// </summary>
        public LoginByGoogleRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

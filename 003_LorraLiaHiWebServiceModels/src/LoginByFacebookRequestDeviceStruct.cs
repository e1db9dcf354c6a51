using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device type for Facebook sign-in. Copying from a DeviceStruct passes null for Location, so
    /// the location is never sent when built this way.
    /// </summary>
    public class LoginByFacebookRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the LoginByFacebookRequestDeviceStruct class.
        /// </summary>
        public LoginByFacebookRequestDeviceStruct(DeviceStruct deviceStruct) : base(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByFacebookRequestDeviceStruct class.
        /// </summary>
        public LoginByFacebookRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByFacebookRequestDeviceStruct class.
        /// </summary>
        public LoginByFacebookRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

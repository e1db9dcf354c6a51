using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device type for sign-in by email. Copying from a DeviceStruct always drops Location by
    /// passing null, so this request never carries a location when it is built that way.
    /// </summary>
    public class LoginByEmailRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the LoginByEmailRequestDeviceStruct class.
        /// </summary>
        public LoginByEmailRequestDeviceStruct(DeviceStruct deviceStruct) : base(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByEmailRequestDeviceStruct class.
        /// </summary>
        public LoginByEmailRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByEmailRequestDeviceStruct class.
        /// </summary>
        public LoginByEmailRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

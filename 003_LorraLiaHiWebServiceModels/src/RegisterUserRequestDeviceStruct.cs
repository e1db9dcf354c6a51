using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device type for user registration. Copying from a DeviceStruct passes null for Location, so
    /// a registration built this way carries no location. The source must not be null.
    /// </summary>
    public class RegisterUserRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the RegisterUserRequestDeviceStruct class.
        /// </summary>
        public RegisterUserRequestDeviceStruct(DeviceStruct deviceStruct) : base(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RegisterUserRequestDeviceStruct class.
        /// </summary>
        public RegisterUserRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RegisterUserRequestDeviceStruct class.
        /// </summary>
        public RegisterUserRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device type for sign-in by email or phone number. Unlike most of the other copy constructors
    /// in this set, this one keeps Location.
    /// </summary>
    public class LoginByEmailOrPhoneNumberRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the LoginByEmailOrPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public LoginByEmailOrPhoneNumberRequestDeviceStruct(DeviceStruct deviceStruct)
        {
            // The properties are set one by one after the base parameterless constructor has run.
            // deviceStruct must not be null.
            this.AppVersion = deviceStruct.AppVersion;
            this.DeviceInfo = deviceStruct.DeviceInfo;
            this.DeviceIp = deviceStruct.DeviceIp;
            this.DeviceName = deviceStruct.DeviceName;
            this.DeviceOs = deviceStruct.DeviceOs;
            this.Location = deviceStruct.Location;
        }

        /// <summary>
        /// Initializes a new instance of the LoginByEmailOrPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public LoginByEmailOrPhoneNumberRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByEmailOrPhoneNumberRequestDeviceStruct class.
        /// </summary>
        public LoginByEmailOrPhoneNumberRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserProfileRequest_deviceStruct
    /// </summary>
    public partial class GetUserProfileRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequestDeviceStruct class.
        /// </summary>
        public GetUserProfileRequestDeviceStruct()
        {
          // Serializer entry point; the device properties are inherited and stay null until set.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequestDeviceStruct class.
        /// </summary>
        public GetUserProfileRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            // Arguments are forwarded in the base class order (name, ip, os, info, version,
            // location); swapping them silently misassigns strings.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetOtherAccountInfoRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetOtherAccountInfoRequestDeviceStruct class.
        /// </summary>
        public GetOtherAccountInfoRequestDeviceStruct()
        {
            // Without a CustomInit body in another part of the class, the default constructor
            // leaves every DeviceStruct field at its default.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the
        /// GetOtherAccountInfoRequestDeviceStruct class.
        /// </summary>
        public GetOtherAccountInfoRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            // The device fields go unchanged to DeviceStruct. They are all strings, so passing
            // them in a different order would swap values without a compile error.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// MuteChatRequest_deviceStruct
    /// </summary>
    public partial class MuteChatRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the MuteChatRequestDeviceStruct class.
        /// </summary>
        public MuteChatRequestDeviceStruct()
        {
          // Serializer entry point; the device fields are inherited.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MuteChatRequestDeviceStruct class.
        /// </summary>
        public MuteChatRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            // Arguments are forwarded in base order to DeviceStruct.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetUnreadMessagesRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetUnreadMessagesRequestDeviceStruct class.
        /// </summary>
        public GetUnreadMessagesRequestDeviceStruct()
        {
            // The default constructor leaves all device fields null until they are set or
            // deserialized.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the
        /// GetUnreadMessagesRequestDeviceStruct class.
        /// </summary>
        public GetUnreadMessagesRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            // The six device arguments go unchanged to DeviceStruct; the five strings are
            // positional, so their order matters.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}

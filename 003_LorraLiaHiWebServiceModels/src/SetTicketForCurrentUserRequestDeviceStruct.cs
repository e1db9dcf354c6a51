namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetTicketForCurrentUserRequestDeviceStruct
    /// </summary>
    public partial class SetTicketForCurrentUserRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetTicketForCurrentUserRequestDeviceStruct class.
        /// </summary>
        public SetTicketForCurrentUserRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetTicketForCurrentUserRequestDeviceStruct class.
        /// </summary>
        public SetTicketForCurrentUserRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

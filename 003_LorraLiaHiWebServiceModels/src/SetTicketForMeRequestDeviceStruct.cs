namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetTicketForMeRequestDeviceStruct
    /// </summary>
    public partial class SetTicketForMeRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetTicketForMeRequestDeviceStruct class.
        /// </summary>
        public SetTicketForMeRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetTicketForMeRequestDeviceStruct class.
        /// </summary>
        public SetTicketForMeRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

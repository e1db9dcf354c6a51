using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device details for publishing an offer. All members come from DeviceStruct.
    /// </summary>
    public class PublishMyOfferRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the PublishMyOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public PublishMyOfferRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the PublishMyOfferRequestDeviceStruct
        /// class.
        /// </summary>
        public PublishMyOfferRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

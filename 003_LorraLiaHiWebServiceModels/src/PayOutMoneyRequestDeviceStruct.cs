using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device details for a payout request. All members and serialization come from DeviceStruct.
    /// </summary>
    public class PayOutMoneyRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the PayOutMoneyRequestDeviceStruct
        /// class.
        /// </summary>
        public PayOutMoneyRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the PayOutMoneyRequestDeviceStruct
        /// class.
        /// </summary>
        public PayOutMoneyRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

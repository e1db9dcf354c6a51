using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Device details for password recovery, with all members from DeviceStruct.
    /// </summary>
    public class RecoverPasswordRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the
        /// RecoverPasswordRequestDeviceStruct class.
        /// </summary>
        public RecoverPasswordRequestDeviceStruct() { }

        /// <summary>
        /// Initializes a new instance of the
        /// RecoverPasswordRequestDeviceStruct class.
        /// </summary>
        public RecoverPasswordRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

/*
 * Device record for the paged-offers request that inherits its six members from DeviceStruct. One
 * constructor copies those members from any DeviceStruct, one leaves them at their defaults, and
 * one forwards them to the base constructor.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetNextPageRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// This method initialize the GetNextPageRequestDeviceStruct data structure to be used
        /// as request.
        /// </summary>
        public GetNextPageRequestDeviceStruct(DeviceStruct deviceStruct)
        {
            // deviceStruct must not be null. The base parameterless constructor runs first, then
            // each member is overwritten with the source's value.
            this.AppVersion = deviceStruct.AppVersion;
            this.DeviceInfo = deviceStruct.DeviceInfo;
            this.DeviceIp = deviceStruct.DeviceIp;
            this.DeviceName = deviceStruct.DeviceName;
            this.DeviceOs = deviceStruct.DeviceOs;
            this.Location = deviceStruct.Location;
        }

        /// <summary>
        /// new GetNextPageRequestDeviceStruct() binds here rather than to the all-optional
        /// overload.
        /// </summary>
        public GetNextPageRequestDeviceStruct()
        {
        }

        /// <summary>
        /// The first five parameters are all strings, so swapping two of them compiles but puts
        /// values under the wrong JSON names.
        /// </summary>
        public GetNextPageRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserPhotoRequest_deviceStruct
    /// </summary>
    public partial class GetUserPhotoRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetUserPhotoRequestDeviceStruct class.
        /// </summary>
        public GetUserPhotoRequestDeviceStruct()
        {
          // Used by deserialization; the device fields come from the DeviceStruct base class and
          // are set after this runs.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserPhotoRequestDeviceStruct class.
        /// </summary>
        public GetUserPhotoRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
            // All six device values go to the base constructor first, so CustomInit runs with them
            // in place.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}

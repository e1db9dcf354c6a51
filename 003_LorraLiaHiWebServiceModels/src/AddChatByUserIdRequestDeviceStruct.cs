namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Device details for the add-chat-by-user-id request. It adds no members, so it serializes
    /// exactly like DeviceStruct.
    /// </summary>
    public class AddChatByUserIdRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdRequestDeviceStruct class.
        /// </summary>
        public AddChatByUserIdRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdRequestDeviceStruct class.
        /// </summary>
        public AddChatByUserIdRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }
}

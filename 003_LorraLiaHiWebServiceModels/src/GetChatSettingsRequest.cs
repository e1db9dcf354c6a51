/*
 * Holds the body of the chat settings call: the login token, a secret hash and device data, with
 * no other parameters, under camelCase JSON names. The first constructor converts the app-side
 * token when present and always builds a request-specific device object. The optional-argument
 * constructor assigns its arguments directly.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetChatSettingsRequest
    {
        /// <summary>
        /// deviceStruct is required, because its fields are read without a null test. A null
        /// userLoginToken is tolerated and leaves UserLoginToken null.
        /// </summary>
        public GetChatSettingsRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new GetChatSettingsRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            // Copies six fields by name into a new GetChatSettingsRequestDeviceStruct.
            this.DeviceStruct = new GetChatSettingsRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the GetChatSettingsRequest class.
        /// </summary>
        public GetChatSettingsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetChatSettingsRequest class.
        /// </summary>
        public GetChatSettingsRequest(GetChatSettingsRequestUserLoginToken userLoginToken = default(GetChatSettingsRequestUserLoginToken), string secretHash = default(string), GetChatSettingsRequestDeviceStruct deviceStruct = default(GetChatSettingsRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetChatSettingsRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetChatSettingsRequestDeviceStruct DeviceStruct { get; set; }
    }
}

/*
 * Requests the file attached to one chat message by its id, together with the login token and a
 * secret hash, under camelCase JSON names. The first constructor converts the app-side token when
 * one is given and leaves DeviceStruct null, since it takes no device argument. The
 * optional-argument constructor can also set device data.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetChatMessageFileRequest
    {
        /// <summary>
        /// chatMessageId is a plain long, so ChatMessageId always has a value; for example, 1001
        /// becomes "chatMessageId": 1001. A null userLoginToken leaves UserLoginToken null.
        /// </summary>
        public GetChatMessageFileRequest(UserLoginToken userLoginToken, long chatMessageId, string secretHash)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new GetChatMessageFileRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            ChatMessageId = chatMessageId;
        }

        /// <summary>
        /// Initializes a new instance of the GetChatMessageFileRequest class.
        /// </summary>
        public GetChatMessageFileRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetChatMessageFileRequest class.
        /// </summary>
        public GetChatMessageFileRequest(GetChatMessageFileRequestUserLoginToken userLoginToken = default(GetChatMessageFileRequestUserLoginToken), long? chatMessageId = default(long?), string secretHash = default(string), GetChatMessageFileRequestDeviceStruct deviceStruct = default(GetChatMessageFileRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            ChatMessageId = chatMessageId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetChatMessageFileRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "chatMessageId")]
        public long? ChatMessageId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        /// <summary>
        /// Filled only by the optional-argument constructor or a direct set. Otherwise it is
        /// written as JSON null under default settings.
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public GetChatMessageFileRequestDeviceStruct DeviceStruct { get; set; }
    }
}

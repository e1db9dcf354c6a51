/*
 * Request model naming one chat id plus ids to leave out, serialized by Newtonsoft. The first
 * constructor converts the app-side token but never fills DeviceStruct. Only the all-optional
 * constructor can set a device object. The parameterless constructor leaves everything null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;


    public class GetMyChatMessagesRequest
    {
        /// <summary>
        /// This method initialize the GetMyChatMessagesRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyChatMessagesRequest(UserLoginToken userLoginToken, long chatId, List<long?> exceptIds, string secretHash)
        {
            // A null token leaves UserLoginToken null. Otherwise UserId, UserToken and LanguageKey
            // are copied into a new request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyChatMessagesRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // chatId is widened to long?, so ChatId is always set on this path.
            this.ChatId = chatId;
            this.SecretHash = secretHash;
            // The caller's list is stored as is, with no copy, so later changes to it show in the
            // request. A null list leaves ExceptIds null, and DeviceStruct is not set by this
            // constructor.
            this.ExceptIds = exceptIds;
        }

        /// <summary>
        /// new GetMyChatMessagesRequest() binds here, leaving all five properties null.
        /// </summary>
        public GetMyChatMessagesRequest()
        {
        }

        /// <summary>
        /// Here chatId and exceptIds may be null, and the device object is assigned as given.
        /// </summary>
        public GetMyChatMessagesRequest(GetMyChatMessagesRequestUserLoginToken userLoginToken = default(GetMyChatMessagesRequestUserLoginToken), long? chatId = default(long?), IList<long?> exceptIds = default(IList<long?>), string secretHash = default(string), GetMyChatMessagesRequestDeviceStruct deviceStruct = default(GetMyChatMessagesRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.ChatId = chatId;
            this.ExceptIds = exceptIds;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyChatMessagesRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "chatId")]
        public long? ChatId { get; set; }

        [JsonProperty(PropertyName = "exceptIds")]
        public IList<long?> ExceptIds { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyChatMessagesRequestDeviceStruct DeviceStruct { get; set; }
    }
}

/*
 * Holds the JSON body for removing a chat: login token, chat id, secret hash and optional device
 * data. The first constructor never sets DeviceStruct, so requests built that way carry it as
 * null. Device data is filled only through the all-optional constructor or the setter.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class RemoveChatRequest
    {
        /// <summary>
        /// Initializes a new instance of the RemoveChatRequest class.
        /// </summary>
        public RemoveChatRequest(UserLoginToken userLoginToken, long chatId, string secretHash)
        {
            if (userLoginToken != null)
            {
                // Only UserId, UserToken and LanguageKey are copied; a null token leaves the
                // property null.
                UserLoginToken = new RemoveChatRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;


            // The long widens to long?; for example, passing 42 serializes as "chatId": 42.
            ChatId = chatId;

        }

        /// <summary>
        /// Initializes a new instance of the RemoveChatRequest class.
        /// </summary>
        public RemoveChatRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RemoveChatRequest class.
        /// </summary>
        public RemoveChatRequest(RemoveChatRequestUserLoginToken userLoginToken = default(RemoveChatRequestUserLoginToken), long? chatId = default(long?), string secretHash = default(string), RemoveChatRequestDeviceStruct deviceStruct = default(RemoveChatRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            // Here chatId may be null, so a request built this way can lack a chat id.
            ChatId = chatId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public RemoveChatRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "chatId")]
        public long? ChatId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public RemoveChatRequestDeviceStruct DeviceStruct { get; set; }
    }
}

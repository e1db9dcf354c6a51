/*
 * Carries the JSON body for muting a chat: login token, chat id, mute flag, secret hash and device
 * data. The first constructor takes a plain long and bool, so ChatId and MuteStatus always have a
 * value on that path. That constructor never sets DeviceStruct. Device data comes only from the
 * all-optional constructor or the property setter.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class MuteChatRequest
    {
        /// <summary>
        /// Initializes a new instance of the MuteChatRequest class.
        /// </summary>
        public MuteChatRequest(UserLoginToken userLoginToken, long chatId, bool status, string secretHash)
        {
            // A null token is allowed here and simply leaves UserLoginToken null.
            if (userLoginToken != null)
            {
                UserLoginToken = new MuteChatRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;


            ChatId = chatId;

            // The bool converts implicitly to bool?; for example, passing true serializes as
            // "muteStatus": true.
            MuteStatus = status;

        }

        /// <summary>
        /// Initializes a new instance of the MuteChatRequest class.
        /// </summary>
        public MuteChatRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MuteChatRequest class.
        /// </summary>
        public MuteChatRequest(MuteChatRequestUserLoginToken userLoginToken = default(MuteChatRequestUserLoginToken), long? chatId = default(long?), bool? muteStatus = default(bool?), string secretHash = default(string), MuteChatRequestDeviceStruct deviceStruct = default(MuteChatRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            // The nullable parameters let chat id and mute flag be left unset, which the first
            // constructor's value parameters cannot express.
            ChatId = chatId;
            MuteStatus = muteStatus;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public MuteChatRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "chatId")]
        public long? ChatId { get; set; }

        [JsonProperty(PropertyName = "muteStatus")]
        public bool? MuteStatus { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public MuteChatRequestDeviceStruct DeviceStruct { get; set; }
    }
}

/*
 * Carries the JSON body for deleting one chat message: login token, message id, secret hash and
 * optional device data. The first constructor converts the token, stores the id, and leaves
 * DeviceStruct null. The all-optional constructor stores request-specific values exactly as
 * passed, nulls included.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class RemoveMyMessageRequest
    {
        /// <summary>
        /// Initializes a new instance of the RemoveMyMessageRequest class.
        /// </summary>
        public RemoveMyMessageRequest(UserLoginToken userLoginToken, long chatMessageId, string secretHash)
        {
            // A null token is tolerated and leaves UserLoginToken unset.
            if (userLoginToken != null)
            {
                UserLoginToken = new RemoveMyMessageRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;


            // The long widens to long?, so ChatMessageId always has a value on this path; for
            // example, 7 is sent as "chatMessageId": 7.
            ChatMessageId = chatMessageId;

        }

        /// <summary>
        /// Initializes a new instance of the RemoveMyMessageRequest class.
        /// </summary>
        public RemoveMyMessageRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RemoveMyMessageRequest class.
        /// </summary>
        public RemoveMyMessageRequest(RemoveMyMessageRequestUserLoginToken userLoginToken = default(RemoveMyMessageRequestUserLoginToken), long? chatMessageId = default(long?), string secretHash = default(string), RemoveMyMessageRequestDeviceStruct deviceStruct = default(RemoveMyMessageRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            // A null chatMessageId here produces a request with no message id.
            ChatMessageId = chatMessageId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public RemoveMyMessageRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "chatMessageId")]
        public long? ChatMessageId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public RemoveMyMessageRequestDeviceStruct DeviceStruct { get; set; }
    }
}

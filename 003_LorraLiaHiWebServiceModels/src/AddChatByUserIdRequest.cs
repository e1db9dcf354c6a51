/*
 * Holds the request body for starting a chat with a given user id, serialized by Newtonsoft.Json
 * under camelCase names. The first constructor converts an app-side UserLoginToken into this
 * request's own token type and never sets DeviceStruct. The optional-argument constructor sets all
 * four properties.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class AddChatByUserIdRequest
    {
        /// <summary>
        /// userId is a plain long here, so UserId always has a value; for example, 17 is sent as
        /// "userId": 17. A null userLoginToken skips the conversion and leaves UserLoginToken null.
        /// </summary>
        public AddChatByUserIdRequest(UserLoginToken userLoginToken, long userId, string secretHash)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new AddChatByUserIdRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            UserId = userId;
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdRequest class.
        /// </summary>
        public AddChatByUserIdRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdRequest class.
        /// </summary>
        public AddChatByUserIdRequest(AddChatByUserIdRequestUserLoginToken userLoginToken = default(AddChatByUserIdRequestUserLoginToken), long? userId = default(long?), string secretHash = default(string), AddChatByUserIdRequestDeviceStruct deviceStruct = default(AddChatByUserIdRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            UserId = userId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public AddChatByUserIdRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Nullable so that the other constructors can leave it unset, in which case it serializes
        /// as null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public AddChatByUserIdRequestDeviceStruct DeviceStruct { get; set; }
    }
}

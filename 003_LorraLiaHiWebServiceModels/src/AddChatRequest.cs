/*
 * Carries the request for starting a chat by email or phone number, together with a login token, a
 * secret hash and device data under camelCase JSON names. The first constructor copies the
 * app-side token into this request's own token type and leaves DeviceStruct null. The
 * optional-argument constructor passes every value through unchanged.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class AddChatRequest
    {
        /// <summary>
        /// emailOrPhoneNumber is stored as given, with no format check, so an empty or null string
        /// is sent as is. A null userLoginToken skips the token conversion.
        /// </summary>
        public AddChatRequest(UserLoginToken userLoginToken, string emailOrPhoneNumber, string secretHash)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new AddChatRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            EmailOrPhoneNumber = emailOrPhoneNumber;
        }

        /// <summary>
        /// Initializes a new instance of the AddChatRequest class.
        /// </summary>
        public AddChatRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatRequest class.
        /// </summary>
        public AddChatRequest(AddChatRequestUserLoginToken userLoginToken = default(AddChatRequestUserLoginToken), string emailOrPhoneNumber = default(string), string secretHash = default(string), AddChatRequestDeviceStruct deviceStruct = default(AddChatRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            EmailOrPhoneNumber = emailOrPhoneNumber;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public AddChatRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// With default Newtonsoft settings an unset value is written as JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "emailOrPhoneNumber")]
        public string EmailOrPhoneNumber { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public AddChatRequestDeviceStruct DeviceStruct { get; set; }
    }
}

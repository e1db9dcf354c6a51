/*
 * Minimal request model holding a login token and a hash, written to JSON by Newtonsoft. The
 * device property can be filled only through the all-optional constructor. The first constructor
 * converts just the app-side token.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyChatsRequest
    {
        /// <summary>
        /// This method initialize the GetMyChatsRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyChatsRequest(UserLoginToken userLoginToken, string secretHash)
        {
            // A null token leaves UserLoginToken null. This constructor never sets DeviceStruct,
            // so it stays null.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyChatsRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
        }

        /// <summary>
        /// Selected by new GetMyChatsRequest(), so all three properties are null.
        /// </summary>
        public GetMyChatsRequest()
        {
        }

        /// <summary>
        /// The only constructor that can set DeviceStruct. Every argument is assigned as given.
        /// </summary>
        public GetMyChatsRequest(GetMyChatsRequestUserLoginToken userLoginToken = default(GetMyChatsRequestUserLoginToken), string secretHash = default(string), GetMyChatsRequestDeviceStruct deviceStruct = default(GetMyChatsRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyChatsRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyChatsRequestDeviceStruct DeviceStruct { get; set; }
    }
}

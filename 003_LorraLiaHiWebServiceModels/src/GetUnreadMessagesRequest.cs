/*
 * Request body asking for unread messages, carrying the login token and secret hash through
 * Json.NET. The first constructor sets only those two. The all-optional one can also attach device
 * data.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetUnreadMessagesRequest
    {
        /// <summary>
        /// Takes no device data, so DeviceStruct stays null here. A null userLoginToken is allowed.
        /// </summary>
        public GetUnreadMessagesRequest(UserLoginToken userLoginToken, string secretHash)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetUnreadMessagesRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash;
        }

        public GetUnreadMessagesRequest()
        {
        }

        /// <summary>
        /// Assigns each argument as given.
        /// </summary>
        public GetUnreadMessagesRequest(GetUnreadMessagesRequestUserLoginToken userLoginToken = null, string secretHash = null, GetUnreadMessagesRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetUnreadMessagesRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetUnreadMessagesRequestDeviceStruct DeviceStruct { get; set; }
    }
}

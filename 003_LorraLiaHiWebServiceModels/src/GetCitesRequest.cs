/*
 * Holds the body of the GetCites call: a login token and a secret hash, plus device data that only
 * the optional-argument constructor sets, all under camelCase JSON names. The first constructor
 * converts the app-side token only when one is given.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetCitesRequest
    {
        /// <summary>
        /// No device argument is taken, so DeviceStruct stays null when this constructor is used.
        /// </summary>
        public GetCitesRequest(UserLoginToken userLoginToken, string secretHash)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new GetCitesRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
        }

        /// <summary>
        /// Initializes a new instance of the GetCitesRequest class.
        /// </summary>
        public GetCitesRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetCitesRequest class.
        /// </summary>
        public GetCitesRequest(GetCitesRequestUserLoginToken userLoginToken = default(GetCitesRequestUserLoginToken), string secretHash = default(string), GetCitesRequestDeviceStruct deviceStruct = default(GetCitesRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetCitesRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        /// <summary>
        /// With Newtonsoft's default settings, a null value here is written as "deviceStruct":
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public GetCitesRequestDeviceStruct DeviceStruct { get; set; }
    }
}

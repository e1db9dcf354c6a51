/*
 * Holds the body of the GetDresscodes call: a login token and a secret hash, plus device data that
 * only the optional-argument constructor sets, serialized under camelCase names. The first
 * constructor converts the app-side token only when one is given.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetDresscodesRequest
    {
        /// <summary>
        /// Takes no device argument, so DeviceStruct stays null. A null userLoginToken also leaves
        /// UserLoginToken null.
        /// </summary>
        public GetDresscodesRequest(UserLoginToken userLoginToken, string secretHash)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new GetDresscodesRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
        }

        /// <summary>
        /// Initializes a new instance of the GetDresscodesRequest class.
        /// </summary>
        public GetDresscodesRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetDresscodesRequest class.
        /// </summary>
        public GetDresscodesRequest(GetDresscodesRequestUserLoginToken userLoginToken = default(GetDresscodesRequestUserLoginToken), string secretHash = default(string), GetDresscodesRequestDeviceStruct deviceStruct = default(GetDresscodesRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetDresscodesRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        /// <summary>
        /// With Newtonsoft's default settings, an unset value is written as "deviceStruct": null.
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public GetDresscodesRequestDeviceStruct DeviceStruct { get; set; }
    }
}

/*
 * Builds the JSON body for a Facebook login: access token, Facebook id, device data and secret
 * hash. The two filled constructors differ only in the type of the device parameter. Passing a
 * LoginByFacebookRequestDeviceStruct picks the second overload, which stores that object
 * unchanged. A plain DeviceStruct picks the first overload, which wraps it.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class LoginByFacebookRequest
    {
        /// <summary>
        /// Initializes a new instance of the LoginByFacebookRequest class.
        /// </summary>
        public LoginByFacebookRequest(string facebookAccesToken = default(string), string facebookId = default(string), DeviceStruct deviceStruct = default(DeviceStruct), string secretHash = default(string))
        {
            this.FacebookAccesToken = facebookAccesToken;
            this.FacebookId = facebookId;
            // The wrapper copies name, IP, OS, info and app version but passes null for location,
            // so a request built here never sends a location. A null deviceStruct, including the
            // default value, throws inside the wrapper's base call.
            this.DeviceStruct = new LoginByFacebookRequestDeviceStruct(deviceStruct);
            this.SecretHash = secretHash;
        }

        /// <summary>
        /// Initializes a new instance of the LoginByFacebookRequest class.
        /// </summary>
        public LoginByFacebookRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByFacebookRequest class.
        /// </summary>
        public LoginByFacebookRequest(string facebookAccesToken = default(string), string facebookId = default(string), LoginByFacebookRequestDeviceStruct deviceStruct = default(LoginByFacebookRequestDeviceStruct), string secretHash = default(string))
        {
            FacebookAccesToken = facebookAccesToken;
            FacebookId = facebookId;
            // The device object is stored without conversion, so any location it already holds is
            // kept.
            DeviceStruct = deviceStruct;
            SecretHash = secretHash;
        }

        [JsonProperty(PropertyName = "facebookAccesToken")]
        public string FacebookAccesToken { get; set; }

        [JsonProperty(PropertyName = "facebookId")]
        public string FacebookId { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public LoginByFacebookRequestDeviceStruct DeviceStruct { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }
    }
}

using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Request body for sign-in with a Google token, sent together with the device details and the
    /// request signature.
    /// </summary>
    public class LoginByGoogleRequest
    {
        /// <summary>
        /// Initializes a new instance of the LoginByGoogleRequest class.
        /// </summary>
        public LoginByGoogleRequest(string userGoogleToken = default(string), DeviceStruct deviceStruct = default(DeviceStruct), string secretHash = default(string))
        {
            this.UserGoogleToken = userGoogleToken;
            // deviceStruct must not be null, despite its null default, because its fields are read
            // during the copy. The copy leaves Location null.
            this.DeviceStruct = new LoginByGoogleRequestDeviceStruct(deviceStruct);
            this.SecretHash = secretHash;
        }

        /// <summary>
        /// Initializes a new instance of the LoginByGoogleRequest class.
        /// </summary>
        public LoginByGoogleRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LoginByGoogleRequest class.
        /// </summary>
        public LoginByGoogleRequest(string userGoogleToken = default(string), LoginByGoogleRequestDeviceStruct deviceStruct = default(LoginByGoogleRequestDeviceStruct), string secretHash = default(string))
        {
            // Keeps the typed device object without copying it, so any Location it holds is sent.
            UserGoogleToken = userGoogleToken;
            DeviceStruct = deviceStruct;
            SecretHash = secretHash;
        }

        [JsonProperty(PropertyName = "userGoogleToken")]
        public string UserGoogleToken { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public LoginByGoogleRequestDeviceStruct DeviceStruct { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }
    }
}

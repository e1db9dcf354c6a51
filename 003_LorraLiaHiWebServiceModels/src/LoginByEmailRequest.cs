namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// LoginByEmailRequest
    /// </summary>
    public partial class LoginByEmailRequest
    {
        /// <summary>
        /// Initializes a new instance of the LoginByEmailRequest class.
        /// </summary>
        public LoginByEmailRequest()
        {
          // Serializer entry point; every field starts null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LoginByEmailRequest class.
        /// </summary>
        public LoginByEmailRequest(string userEmail = default(string), string userPassHash = default(string), LoginByEmailRequestDeviceStruct deviceStruct = default(LoginByEmailRequestDeviceStruct), string secretHash = default(string))
        {
            UserEmail = userEmail;
            UserPassHash = userPassHash;
            DeviceStruct = deviceStruct;
            SecretHash = secretHash;
            // CustomInit runs last.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Email-only counterpart of LoginByEmailOrPhoneNumberRequest; the same hash and device
        /// fields are sent.
        /// </summary>
        [JsonProperty(PropertyName = "userEmail")]
        public string UserEmail { get; set; }

        /// <summary>
        /// Must be hashed the same way as in the other login requests for the same account to
        /// match.
        /// </summary>
        [JsonProperty(PropertyName = "userPassHash")]
        public string UserPassHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public LoginByEmailRequestDeviceStruct DeviceStruct { get; set; }

        /// <summary>
        /// Sent with the login; keep it out of logs.
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

    }
}

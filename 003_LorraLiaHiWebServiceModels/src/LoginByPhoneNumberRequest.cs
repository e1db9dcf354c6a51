namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// LoginByPhoneNumberRequest
    /// </summary>
    public partial class LoginByPhoneNumberRequest
    {
        /// <summary>
        /// Initializes a new instance of the LoginByPhoneNumberRequest class.
        /// </summary>
        public LoginByPhoneNumberRequest()
        {
          // Serializer entry point; every field starts null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LoginByPhoneNumberRequest class.
        /// </summary>
        public LoginByPhoneNumberRequest(string userPhoneNumber = default(string), string userPassHash = default(string), LoginByPhoneNumberRequestDeviceStruct deviceStruct = default(LoginByPhoneNumberRequestDeviceStruct), string secretHash = default(string))
        {
            UserPhoneNumber = userPhoneNumber;
            UserPassHash = userPassHash;
            DeviceStruct = deviceStruct;
            SecretHash = secretHash;
            // CustomInit runs last, after the four assignments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// No format is enforced here; normalising the phone number is up to the caller or the
        /// service.
        /// </summary>
        [JsonProperty(PropertyName = "userPhoneNumber")]
        public string UserPhoneNumber { get; set; }

        /// <summary>
        /// A password hash, not plain text, with the same hashing as the other login requests.
        /// </summary>
        [JsonProperty(PropertyName = "userPassHash")]
        public string UserPassHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public LoginByPhoneNumberRequestDeviceStruct DeviceStruct { get; set; }

        /// <summary>
        /// A secret value sent with the request; keep it out of logs.
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

    }
}

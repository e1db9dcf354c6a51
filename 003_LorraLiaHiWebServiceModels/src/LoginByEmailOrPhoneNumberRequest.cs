namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// LoginByEmailOrPhoneNumberRequest
    /// </summary>
    public partial class LoginByEmailOrPhoneNumberRequest
    {
        /// <summary>
        /// Initializes a new instance of the LoginByEmailOrPhoneNumberRequest
        /// class.
        /// </summary>
        public LoginByEmailOrPhoneNumberRequest()
        {
          // Serializer entry point; every field starts null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LoginByEmailOrPhoneNumberRequest
        /// class.
        /// </summary>
        public LoginByEmailOrPhoneNumberRequest(string emailOrPhoneNumber = default(string), string userPassHash = default(string), LoginByEmailOrPhoneNumberRequestDeviceStruct deviceStruct = default(LoginByEmailOrPhoneNumberRequestDeviceStruct), string secretHash = default(string))
        {
            EmailOrPhoneNumber = emailOrPhoneNumber;
            UserPassHash = userPassHash;
            DeviceStruct = deviceStruct;
            SecretHash = secretHash;
            // CustomInit runs last, after all four fields are assigned.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A single field takes either an email or a phone number; this model does not tell which
        /// it is.
        /// </summary>
        [JsonProperty(PropertyName = "emailOrPhoneNumber")]
        public string EmailOrPhoneNumber { get; set; }

        /// <summary>
        /// Carries a hash, not the plain password; the hashing is done outside this class.
        /// </summary>
        [JsonProperty(PropertyName = "userPassHash")]
        public string UserPassHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public LoginByEmailOrPhoneNumberRequestDeviceStruct DeviceStruct { get; set; }

        /// <summary>
        /// A secret value is sent with every login; keep it out of logs.
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

    }
}

/*
 * Carries a new-user registration to the service as JSON: phone number, email, password and its
 * confirmation, a device structure, a list of int? ids and a hash string. No member validates or
 * transforms the values, and each property is serialized under its JsonProperty key.
 */
using System.Collections;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class RegisterUserRequest
    {
        /// <summary>
        /// Initializes a new instance of the RegisterUserRequest class.
        /// </summary>
        public RegisterUserRequest() { }

        /// <summary>
        /// Initializes a new instance of the RegisterUserRequest class.
        /// </summary>
        public RegisterUserRequest(string userPhoneNumber = default(string), string userEmail = default(string), string password = default(string), string confirmPassword = default(string), RegisterUserRequestDeviceStruct deviceStruct = default(RegisterUserRequestDeviceStruct), System.Collections.Generic.IList<int?> regulationList = default(System.Collections.Generic.IList<int?>), string secretHash = default(string))
        {
            UserPhoneNumber = userPhoneNumber;
            UserEmail = userEmail;
            // Password and ConfirmPassword are stored separately. This class does not compare
            // them.
            Password = password;
            ConfirmPassword = confirmPassword;
            DeviceStruct = deviceStruct;
            // The list reference is kept as passed, so later edits by the caller change what is
            // serialized.
            RegulationList = regulationList;
            SecretHash = secretHash;
        }

        [JsonProperty(PropertyName = "userPhoneNumber")]
        public string UserPhoneNumber { get; set; }

        [JsonProperty(PropertyName = "userEmail")]
        public string UserEmail { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "confirmPassword")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// DeviceStruct is typed as RegisterUserRequestDeviceStruct, so the JSON shape of this
        /// field follows that type.
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public RegisterUserRequestDeviceStruct DeviceStruct { get; set; }

        [JsonProperty(PropertyName = "regulationList")]
        public System.Collections.Generic.IList<int?> RegulationList { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }
    }
}

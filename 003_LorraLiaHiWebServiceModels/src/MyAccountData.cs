/*
 * Holds a user's account fields as a JSON data object, with each property mapped by a JsonProperty
 * attribute to a camelCase key. The parameterless constructor leaves every property null, while
 * the other fills all nine from optional arguments. Both constructors end by calling CustomInit,
 * the only hook for setting defaults.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// MyAccountData
    /// </summary>
    public partial class MyAccountData
    {
        /// <summary>
        /// Initializes a new instance of the MyAccountData class.
        /// </summary>
        public MyAccountData()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MyAccountData class.
        /// </summary>
        public MyAccountData(string phoneNumber = default(string), string email = default(string), string firstName = default(string), string lastName = default(string), string nick = default(string), string languageKey = default(string), string pictureBase64 = default(string), string facebookUserId = default(string), string googleUserId = default(string))
        {
            // Arguments are assigned in the same order as the parameter list. Every one defaults
            // to null, so passing only email by name gives an object whose other eight strings
            // stay null.
            PhoneNumber = phoneNumber;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            Nick = nick;
            LanguageKey = languageKey;
            PictureBase64 = pictureBase64;
            FacebookUserId = facebookUserId;
            GoogleUserId = googleUserId;
            // CustomInit runs after all nine assignments, so an implementation of it sees the
            // passed values and can overwrite them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "nick")]
        public string Nick { get; set; }

        [JsonProperty(PropertyName = "languageKey")]
        public string LanguageKey { get; set; }

        [JsonProperty(PropertyName = "pictureBase64")]
        public string PictureBase64 { get; set; }

        [JsonProperty(PropertyName = "facebookUserId")]
        public string FacebookUserId { get; set; }

        [JsonProperty(PropertyName = "googleUserId")]
        public string GoogleUserId { get; set; }

    }
}

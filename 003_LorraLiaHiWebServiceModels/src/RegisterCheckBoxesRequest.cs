using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Request for registration checkboxes. Both fields are plain strings sent as given.
    /// </summary>
    public class RegisterCheckBoxesRequest
    {
        /// <summary>
        /// Initializes a new instance of the RegisterCheckBoxesRequest class.
        /// </summary>
        public RegisterCheckBoxesRequest() { }

        /// <summary>
        /// Initializes a new instance of the RegisterCheckBoxesRequest class.
        /// </summary>
        public RegisterCheckBoxesRequest(string languageKey = default(string), string secretHash = default(string))
        {
            LanguageKey = languageKey;
            SecretHash = secretHash;
        }

        [JsonProperty(PropertyName = "languageKey")]
        public string LanguageKey { get; set; }

        /// <summary>
        /// SecretHash is only carried here and never computed.
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

    }
}

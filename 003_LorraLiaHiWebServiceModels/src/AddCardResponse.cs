using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Reply to adding a card. The response code and error info come back alongside the redirect
    /// URL.
    /// </summary>
    public class AddCardResponse
    {
        /// <summary>
        /// Initializes a new instance of the AddCardResponse class.
        /// </summary>
        public AddCardResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddCardResponse class.
        /// </summary>
        public AddCardResponse(string redirectToUrl = default(string), AddCardResponseErrorInfo errorInfo = default(AddCardResponseErrorInfo), string responseCode = default(string))
        {
            // Plain assignment. Any field not supplied stays null.
            RedirectToUrl = redirectToUrl;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "redirectToUrl")]
        public string RedirectToUrl { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public AddCardResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

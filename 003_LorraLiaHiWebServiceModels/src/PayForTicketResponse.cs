/*
 * Receives the service's reply to a ticket payment: a success flag, description text, a link
 * string, typed error details and a response code string. Each field is nullable and filled from
 * its JSON key.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class PayForTicketResponse
    {
        /// <summary>
        /// Initializes a new instance of the PayForTicketResponse class.
        /// </summary>
        public PayForTicketResponse() { }

        /// <summary>
        /// Initializes a new instance of the PayForTicketResponse class.
        /// </summary>
        public PayForTicketResponse(bool? isCorrect = default(bool?), string description = default(string), string link = default(string), PayForTicketResponseErrorInfo errorInfo = default(PayForTicketResponseErrorInfo), string responseCode = default(string))
        {
            // All five constructor arguments are optional and are assigned as given.
            IsCorrect = isCorrect;
            Description = description;
            Link = link;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "isCorrect")]
        public bool? IsCorrect { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }

        /// <summary>
        /// ErrorInfo uses PayForTicketResponseErrorInfo, which adds nothing to ErrorInfo and passes
        /// errorMessage, stamp and errorCode to its base.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public PayForTicketResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

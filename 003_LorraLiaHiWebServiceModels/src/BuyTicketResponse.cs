using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Reply to buying a ticket. IsCorrect is nullable, so a missing value reads as null rather
    /// than false.
    /// </summary>
    public class BuyTicketResponse
    {
        /// <summary>
        /// Initializes a new instance of the BuyTicketResponse class.
        /// </summary>
        public BuyTicketResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BuyTicketResponse class.
        /// </summary>
        public BuyTicketResponse(bool? isCorrect = default(bool?), string description = default(string), string link = default(string), BuyTicketResponseErrorInfo errorInfo = default(BuyTicketResponseErrorInfo), string responseCode = default(string))
        {
            // Plain assignment. Fields that are not supplied stay null.
            IsCorrect = isCorrect;
            Description = description;
            Link = link;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isCorrect")]
        public bool? IsCorrect { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "link")]
        public string Link { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public BuyTicketResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Reply to authorizing a ticket. On top of the BuyTicketResponse fields it carries the buyer's
    /// user id and the offer title. IsCorrect is a nullable bool, so callers must handle null as
    /// well as true and false.
    /// </summary>
    public class AuthorizeTicketResponse
    {
        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketResponse class.
        /// </summary>
        public AuthorizeTicketResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketResponse class.
        /// </summary>
        public AuthorizeTicketResponse(bool? isCorrect = default(bool?), string description = default(string), string link = default(string), long? buyUserId = default(long?), string offerTitle = default(string), AuthorizeTicketResponseErrorInfo errorInfo = default(AuthorizeTicketResponseErrorInfo), string responseCode = default(string))
        {
            // Plain assignment of all seven fields. Any field that is not supplied stays null.
            IsCorrect = isCorrect;
            Description = description;
            Link = link;
            BuyUserId = buyUserId;
            OfferTitle = offerTitle;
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
        [JsonProperty(PropertyName = "buyUserId")]
        public long? BuyUserId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "offerTitle")]
        public string OfferTitle { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public AuthorizeTicketResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Reply to adding an offer. OfferId is nullable and may be absent, for example alongside
    /// ErrorInfo.
    /// </summary>
    public class AddOfferResponse
    {
        /// <summary>
        /// Initializes a new instance of the AddOfferResponse class.
        /// </summary>
        public AddOfferResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferResponse class.
        /// </summary>
        public AddOfferResponse(long? offerId = default(long?), AddOfferResponseErrorInfo errorInfo = default(AddOfferResponseErrorInfo), string responseCode = default(string))
        {
            // Plain assignment. Fields that are not supplied stay null.
            OfferId = offerId;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public AddOfferResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

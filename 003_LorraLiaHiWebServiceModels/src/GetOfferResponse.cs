using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferResponse
    /// </summary>
    public partial class GetOfferResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetOfferResponse class.
        /// </summary>
        public GetOfferResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetOfferResponse class.
        /// </summary>
        public GetOfferResponse(GetOfferResponseOffer offer = default(GetOfferResponseOffer), GetOfferResponseErrorInfo errorInfo = default(GetOfferResponseErrorInfo), string responseCode = default(string))
        {
            // Offer, ErrorInfo and ResponseCode are stored unchanged and may each be null.
            Offer = offer;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Offer is read into the GetOfferResponseOffer type and is null when the reply has no
        /// "offer" object.
        /// </summary>
        [JsonProperty(PropertyName = "offer")]
        public GetOfferResponseOffer Offer { get; set; }

        /// <summary>
        /// ErrorInfo is null unless the reply includes "errorInfo".
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetOfferResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

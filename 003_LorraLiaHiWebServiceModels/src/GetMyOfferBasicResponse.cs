using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferBasicResponse
    /// </summary>
    public partial class GetMyOfferBasicResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyOfferBasicResponse class.
        /// </summary>
        public GetMyOfferBasicResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyOfferBasicResponse class.
        /// </summary>
        public GetMyOfferBasicResponse(GetMyOfferBasicResponseOffer offer = default(GetMyOfferBasicResponseOffer), GetMyOfferBasicResponseErrorInfo errorInfo = default(GetMyOfferBasicResponseErrorInfo), string responseCode = default(string))
        {
            // Offer holds a single offer, not a list; it is null when none is supplied.
            Offer = offer;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Offer is typed as the subclass of OfferEditBasicDto so the "offer" object is read into
        /// that type.
        /// </summary>
        [JsonProperty(PropertyName = "offer")]
        public GetMyOfferBasicResponseOffer Offer { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyOfferBasicResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// ResponseCode is kept as raw text; no set of allowed values is enforced here.
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

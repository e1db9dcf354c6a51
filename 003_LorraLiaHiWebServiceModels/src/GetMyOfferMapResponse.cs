using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferMapResponse
    /// </summary>
    public partial class GetMyOfferMapResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyOfferMapResponse class.
        /// </summary>
        public GetMyOfferMapResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyOfferMapResponse class.
        /// </summary>
        public GetMyOfferMapResponse(GetMyOfferMapResponseOffer offer = default(GetMyOfferMapResponseOffer), GetMyOfferMapResponseErrorInfo errorInfo = default(GetMyOfferMapResponseErrorInfo), string responseCode = default(string))
        {
            // Offer, ErrorInfo and ResponseCode are stored with no checks; any of them may be
            // null.
            Offer = offer;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Offer carries the map data of one offer as an OfferEditMapDto subtype, so coordinates
        /// and address come from the base type.
        /// </summary>
        [JsonProperty(PropertyName = "offer")]
        public GetMyOfferMapResponseOffer Offer { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyOfferMapResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

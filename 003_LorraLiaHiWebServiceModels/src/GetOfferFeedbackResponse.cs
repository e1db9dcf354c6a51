using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferFeedbackResponse
    /// </summary>
    public partial class GetOfferFeedbackResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetOfferFeedbackResponse class.
        /// </summary>
        public GetOfferFeedbackResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetOfferFeedbackResponse class.
        /// </summary>
        public GetOfferFeedbackResponse(IList<RateDto> rates = default(IList<RateDto>), GetOfferFeedbackResponseErrorInfo errorInfo = default(GetOfferFeedbackResponseErrorInfo), string responseCode = default(string))
        {
            // Rates is kept by reference and is null by default.
            Rates = rates;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Each RateDto is one feedback entry; null means no "rates" key, which differs from an
        /// empty list.
        /// </summary>
        [JsonProperty(PropertyName = "rates")]
        public IList<RateDto> Rates { get; set; }

        /// <summary>
        /// ErrorInfo maps to "errorInfo" and is null when that key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetOfferFeedbackResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyCardListResponse
    /// </summary>
    public partial class GetMyCardListResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyCardListResponse class.
        /// </summary>
        public GetMyCardListResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyCardListResponse class.
        /// </summary>
        public GetMyCardListResponse(IList<CardInfo> userCards = default(IList<CardInfo>), GetMyCardListResponseErrorInfo errorInfo = default(GetMyCardListResponseErrorInfo), string responseCode = default(string))
        {
            // The list passed in is stored by reference, not copied, so later changes to it show
            // through UserCards.
            UserCards = userCards;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// UserCards may be null when the reply omits the "userCards" key, which differs from an
        /// empty list of cards.
        /// </summary>
        [JsonProperty(PropertyName = "userCards")]
        public IList<CardInfo> UserCards { get; set; }

        /// <summary>
        /// ErrorInfo uses the per-operation subtype of ErrorInfo so the JSON key "errorInfo" maps
        /// to that type on reading.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyCardListResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

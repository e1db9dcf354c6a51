/*
 * Holds a card-list reply: a list of CardInfo, a nullable depositCardId, an error object and a
 * response code. Newtonsoft.Json maps each property to the camelCase key in its JsonProperty
 * attribute.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyValidCardListResponse
    /// </summary>
    public partial class GetMyValidCardListResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyValidCardListResponse
        /// class.
        /// </summary>
        public GetMyValidCardListResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyValidCardListResponse
        /// class.
        /// </summary>
        public GetMyValidCardListResponse(IList<CardInfo> userCards = default(IList<CardInfo>), long? depositCardId = default(long?), GetMyValidCardListResponseErrorInfo errorInfo = default(GetMyValidCardListResponseErrorInfo), string responseCode = default(string))
        {
            UserCards = userCards;
            // Stored as given. Nothing here checks that the id matches any entry in UserCards.
            DepositCardId = depositCardId;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Shares the same list object that the constructor or the deserializer supplied.
        /// </summary>
        [JsonProperty(PropertyName = "userCards")]
        public IList<CardInfo> UserCards { get; set; }

        /// <summary>
        /// A long? so that a reply without "depositCardId" can be told apart from an id of 0.
        /// </summary>
        [JsonProperty(PropertyName = "depositCardId")]
        public long? DepositCardId { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyValidCardListResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

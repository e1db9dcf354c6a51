/*
 * Holds the reply to a recommendation query. It carries the recommending user as a
 * GetRecommendationResponseRecommendedBy that derives from UserBasicDto, the list of UserBasicDto
 * users recommended to, and the usual ErrorInfo subtype and ResponseCode.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetRecommendationResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetRecommendationResponse class.
        /// </summary>
        public GetRecommendationResponse()
        {
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetRecommendationResponse class.
        /// </summary>
        public GetRecommendationResponse(GetRecommendationResponseRecommendedBy recommendedBy = default(GetRecommendationResponseRecommendedBy), System.Collections.Generic.IList<UserBasicDto> recommendedTo = default(System.Collections.Generic.IList<UserBasicDto>), GetRecommendationResponseErrorInfo errorInfo = default(GetRecommendationResponseErrorInfo), string responseCode = default(string))
        {
            // RecommendedBy needs the derived type, so a plain UserBasicDto must be rebuilt as
            // GetRecommendationResponseRecommendedBy before it can be passed here.
            RecommendedBy = recommendedBy;
            RecommendedTo = recommendedTo;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "recommendedBy")]
        public GetRecommendationResponseRecommendedBy RecommendedBy { get; set; }
        /// <summary>
        /// RecommendedTo uses the base UserBasicDto element type, so its entries and RecommendedBy
        /// have different types even though both describe users.
        /// </summary>
        [JsonProperty(PropertyName = "recommendedTo")]
        public System.Collections.Generic.IList<UserBasicDto> RecommendedTo { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetRecommendationResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

/*
 * Holds the reply that lists phones in the Hi community: a list of PhonesInHiCommunityDto entries,
 * an ErrorInfo subtype and a ResponseCode string.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetPhonesHiCommunityResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetPhonesHiCommunityResponse class.
        /// </summary>
        public GetPhonesHiCommunityResponse()
        {
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetPhonesHiCommunityResponse class.
        /// </summary>
        public GetPhonesHiCommunityResponse(System.Collections.Generic.IList<PhonesInHiCommunityDto> phonesInHiCommunity = default(System.Collections.Generic.IList<PhonesInHiCommunityDto>), GetPhonesHiCommunityResponseErrorInfo errorInfo = default(GetPhonesHiCommunityResponseErrorInfo), string responseCode = default(string))
        {
            // The caller's list reference is stored as given, so later changes to that list show
            // through PhonesInHiCommunity.
            PhonesInHiCommunity = phonesInHiCommunity;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A JSON null or a missing key leaves PhonesInHiCommunity null rather than empty, so
        /// readers need a null check before they iterate.
        /// </summary>
        [JsonProperty(PropertyName = "phonesInHiCommunity")]
        public System.Collections.Generic.IList<PhonesInHiCommunityDto> PhonesInHiCommunity { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetPhonesHiCommunityResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetRegionsResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetRegionsResponse class.
        /// </summary>
        public GetRegionsResponse()
        {
            // Regions starts null, not as an empty list.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetRegionsResponse class.
        /// </summary>
        public GetRegionsResponse(System.Collections.Generic.IList<RegionDto> regions = default(System.Collections.Generic.IList<RegionDto>), GetRegionsResponseErrorInfo errorInfo = default(GetRegionsResponseErrorInfo), string responseCode = default(string))
        {
            // The list reference is stored as passed, not copied.
            Regions = regions;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A missing key deserializes to null while an empty JSON array gives an empty list.
        /// Callers must handle both.
        /// </summary>
        [JsonProperty(PropertyName = "regions")]
        public System.Collections.Generic.IList<RegionDto> Regions { get; set; }
        /// <summary>
        /// Check ErrorInfo and ResponseCode before reading Regions.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetRegionsResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

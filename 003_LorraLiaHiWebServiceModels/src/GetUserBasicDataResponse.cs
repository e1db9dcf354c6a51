namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetUserBasicDataResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetUserBasicDataResponse class.
        /// </summary>
        public GetUserBasicDataResponse()
        {
            // User starts null until it is set or deserialized.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetUserBasicDataResponse class.
        /// </summary>
        public GetUserBasicDataResponse(GetUserBasicDataResponseUser user = default(GetUserBasicDataResponseUser), GetUserBasicDataResponseErrorInfo errorInfo = default(GetUserBasicDataResponseErrorInfo), string responseCode = default(string))
        {
            // The user object is stored as passed, with no copy.
            User = user;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A null User can mean the key was absent; check ErrorInfo and ResponseCode first.
        /// </summary>
        [JsonProperty(PropertyName = "user")]
        public GetUserBasicDataResponseUser User { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetUserBasicDataResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserPhotoResponse
    /// </summary>
    public partial class GetUserPhotoResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetUserPhotoResponse class.
        /// </summary>
        public GetUserPhotoResponse()
        {
          // Deserialization path; PhotoBase64 is still null when CustomInit runs here.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserPhotoResponse class.
        /// </summary>
        public GetUserPhotoResponse(string photoBase64 = default(string), GetUserPhotoResponseErrorInfo errorInfo = default(GetUserPhotoResponseErrorInfo), string responseCode = default(string))
        {
            PhotoBase64 = photoBase64;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit runs after assignment so it can normalise the supplied values.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Photo bytes travel as a Base64 string; callers must decode it themselves, and it may be
        /// null when an error is returned.
        /// </summary>
        [JsonProperty(PropertyName = "photoBase64")]
        public string PhotoBase64 { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetUserPhotoResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

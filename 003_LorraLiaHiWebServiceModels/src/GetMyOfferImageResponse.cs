/*
 * Holds an image reply: an imageBase64 string, a nullable imageId, an error object and a response
 * code, each mapped to its camelCase JSON key by Newtonsoft.Json.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferImageResponse
    /// </summary>
    public partial class GetMyOfferImageResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyOfferImageResponse class.
        /// </summary>
        public GetMyOfferImageResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyOfferImageResponse class.
        /// </summary>
        public GetMyOfferImageResponse(string imageBase64 = default(string), int? imageId = default(int?), GetMyOfferImageResponseErrorInfo errorInfo = default(GetMyOfferImageResponseErrorInfo), string responseCode = default(string))
        {
            ImageBase64 = imageBase64;
            ImageId = imageId;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The string is stored as received and nothing here decodes it. A caller that needs bytes
        /// must convert it, for example with Convert.FromBase64String, and must handle null.
        /// </summary>
        [JsonProperty(PropertyName = "imageBase64")]
        public string ImageBase64 { get; set; }

        /// <summary>
        /// An int? rather than an int, so a missing or null "imageId" stays null instead of
        /// becoming 0.
        /// </summary>
        [JsonProperty(PropertyName = "imageId")]
        public int? ImageId { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyOfferImageResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

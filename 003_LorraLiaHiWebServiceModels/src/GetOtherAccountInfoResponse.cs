/*
 * Holds the reply to a request for another account's details: three profile link strings and a
 * description, plus an ErrorInfo subtype and a ResponseCode string. Json.NET fills it through the
 * parameterless constructor and the JsonProperty-mapped setters, while code that builds one
 * directly can use the full constructor.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetOtherAccountInfoResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetOtherAccountInfoResponse class.
        /// </summary>
        public GetOtherAccountInfoResponse()
        {
            // Every property stays null until its setter runs, which is how a field absent from
            // the JSON stays null.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetOtherAccountInfoResponse class.
        /// </summary>
        public GetOtherAccountInfoResponse(string urlToTikTok = default(string), string urlToInstagram = default(string), string urlToFacebook = default(string), string description = default(string), GetOtherAccountInfoResponseErrorInfo errorInfo = default(GetOtherAccountInfoResponseErrorInfo), string responseCode = default(string))
        {
            UrlToTikTok = urlToTikTok;
            UrlToInstagram = urlToInstagram;
            UrlToFacebook = urlToFacebook;
            Description = description;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit is called after all six assignments, so any hook body sees the final
            // values.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Each JsonProperty name fixes the camelCase key used in the JSON. Renaming the C#
        /// property leaves the contract intact, but changing this string changes it.
        /// </summary>
        [JsonProperty(PropertyName = "urlToTikTok")]
        public string UrlToTikTok { get; set; }
        [JsonProperty(PropertyName = "urlToInstagram")]
        public string UrlToInstagram { get; set; }
        [JsonProperty(PropertyName = "urlToFacebook")]
        public string UrlToFacebook { get; set; }
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetOtherAccountInfoResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

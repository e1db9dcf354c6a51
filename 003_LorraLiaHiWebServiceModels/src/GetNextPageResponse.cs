using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageResponse
    /// </summary>
    public partial class GetNextPageResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetNextPageResponse class.
        /// </summary>
        public GetNextPageResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetNextPageResponse class.
        /// </summary>
        public GetNextPageResponse(IList<OfferListItemDto> offers = default(IList<OfferListItemDto>), GetNextPageResponseErrorInfo errorInfo = default(GetNextPageResponseErrorInfo), string responseCode = default(string))
        {
            // Offers, ErrorInfo and ResponseCode are all optional and stored as given.
            Offers = offers;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Items are OfferListItemDto; a null list means no "offers" key, which differs from an
        /// empty page.
        /// </summary>
        [JsonProperty(PropertyName = "offers")]
        public IList<OfferListItemDto> Offers { get; set; }

        /// <summary>
        /// ErrorInfo is null unless the reply carries "errorInfo".
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetNextPageResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

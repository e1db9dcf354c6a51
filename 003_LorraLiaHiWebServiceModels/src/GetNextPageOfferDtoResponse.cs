/*
 * Holds one page of offers as a list of OfferBasicDto, together with an error object and a
 * response code, mapped to JSON keys by Newtonsoft.Json. Nothing here limits the number of items
 * or checks the list against the error.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageOfferDtoResponse
    /// </summary>
    public partial class GetNextPageOfferDtoResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetNextPageOfferDtoResponse
        /// class.
        /// </summary>
        public GetNextPageOfferDtoResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetNextPageOfferDtoResponse
        /// class.
        /// </summary>
        public GetNextPageOfferDtoResponse(IList<OfferBasicDto> offers = default(IList<OfferBasicDto>), GetNextPageOfferDtoResponseErrorInfo errorInfo = default(GetNextPageOfferDtoResponseErrorInfo), string responseCode = default(string))
        {
            Offers = offers;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// If the key is absent from the JSON, this stays null, while an empty array gives an empty
        /// list. Callers therefore see two different cases.
        /// </summary>
        [JsonProperty(PropertyName = "offers")]
        public IList<OfferBasicDto> Offers { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetNextPageOfferDtoResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

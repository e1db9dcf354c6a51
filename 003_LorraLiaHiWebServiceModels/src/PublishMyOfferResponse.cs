/*
 * Receives the service's reply after publishing an offer: a list of user ids, typed error details
 * and a response code string. Keys absent from the JSON leave their property null.
 */
using System.Collections;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class PublishMyOfferResponse
    {
        /// <summary>
        /// Initializes a new instance of the PublishMyOfferResponse class.
        /// </summary>
        public PublishMyOfferResponse() { }

        /// <summary>
        /// Initializes a new instance of the PublishMyOfferResponse class.
        /// </summary>
        public PublishMyOfferResponse(System.Collections.Generic.IList<long?> usersLookingAtMe = default(System.Collections.Generic.IList<long?>), PublishMyOfferResponseErrorInfo errorInfo = default(PublishMyOfferResponseErrorInfo), string responseCode = default(string))
        {
            // The list reference passed in is stored as is, with no copy made.
            UsersLookingAtMe = usersLookingAtMe;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Elements are long?, so both the list and each entry may be null.
        /// </summary>
        [JsonProperty(PropertyName = "usersLookingAtMe")]
        public System.Collections.Generic.IList<long?> UsersLookingAtMe { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public PublishMyOfferResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SaveMyOfferBasicResponse
    /// </summary>
    public partial class SaveMyOfferBasicResponse
    {
        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicResponse class.
        /// </summary>
        public SaveMyOfferBasicResponse() { }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicResponse class.
        /// </summary>
        public SaveMyOfferBasicResponse(long? offerId = default(long?), SaveMyOfferBasicResponseErrorInfo errorInfo = default(SaveMyOfferBasicResponseErrorInfo), string responseCode = default(string))
        {
            // OfferId is nullable, so a reply without an offer id, such as one carrying only error
            // details, leaves it null. Callers must check HasValue before reading it.
            OfferId = offerId;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Maps to the "offerId" JSON field. If the field is absent, the property stays null rather
        /// than becoming zero.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public SaveMyOfferBasicResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

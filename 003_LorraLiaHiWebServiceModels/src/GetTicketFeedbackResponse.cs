/*
 * Holds the feedback on a ticket from both sides: the offer owner's comment and the user's
 * comment, each a separate RateDto subtype. It also carries an ErrorInfo subtype and a
 * ResponseCode string.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetTicketFeedbackResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetTicketFeedbackResponse class.
        /// </summary>
        public GetTicketFeedbackResponse()
        {
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetTicketFeedbackResponse class.
        /// </summary>
        public GetTicketFeedbackResponse(GetTicketFeedbackResponseOfferOwnerComment offerOwnerComment = default(GetTicketFeedbackResponseOfferOwnerComment), GetTicketFeedbackResponseUserComment userComment = default(GetTicketFeedbackResponseUserComment), GetTicketFeedbackResponseErrorInfo errorInfo = default(GetTicketFeedbackResponseErrorInfo), string responseCode = default(string))
        {
            // The two comment types share the RateDto shape but are distinct classes, so passing
            // the owner's comment in the user's slot fails to compile.
            OfferOwnerComment = offerOwnerComment;
            UserComment = userComment;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Either comment may be absent from the JSON, and then its property stays null.
        /// </summary>
        [JsonProperty(PropertyName = "offerOwnerComment")]
        public GetTicketFeedbackResponseOfferOwnerComment OfferOwnerComment { get; set; }
        [JsonProperty(PropertyName = "userComment")]
        public GetTicketFeedbackResponseUserComment UserComment { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetTicketFeedbackResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

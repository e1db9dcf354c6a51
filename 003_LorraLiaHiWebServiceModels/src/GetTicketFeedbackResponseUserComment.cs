/*
 * Wraps one rating record as the user's comment in a ticket feedback reply and mirrors the owner's
 * comment type with the same 17 RateDto parameters. Keeping it a distinct class stops the two
 * slots of the feedback reply from being confused.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetTicketFeedbackResponseUserComment : RateDto
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetTicketFeedbackResponseUserComment class.
        /// </summary>
        public GetTicketFeedbackResponseUserComment()
        {
            // With no arguments, this overload wins over the all-optional one, and every inherited
            // field keeps its default.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the
        /// GetTicketFeedbackResponseUserComment class.
        /// </summary>
        public GetTicketFeedbackResponseUserComment(long? rateId = default(long?), long? offerTicketId = default(long?), long? offerId = default(long?), long? ratedUserId = default(long?), long? ratingUserId = default(long?), string ratingUserName = default(string), System.DateTime? ratingUserBirthDate = default(System.DateTime?), int? ratingUserPositiveRate = default(int?), int? ratingUserNegativeRate = default(int?), bool? negativeRate = default(bool?), bool? positiveRate = default(bool?), bool? isDeleted = default(bool?), string description = default(string), string answer = default(string), bool? rateAsHost = default(bool?), System.DateTime? createStamp = default(System.DateTime?), string offerTitle = default(string))
            : base(rateId, offerTicketId, offerId, ratedUserId, ratingUserId, ratingUserName, ratingUserBirthDate, ratingUserPositiveRate, ratingUserNegativeRate, negativeRate, positiveRate, isDeleted, description, answer, rateAsHost, createStamp, offerTitle)
        {
            // negativeRate, positiveRate and isDeleted are adjacent bool? values, so their order
            // here must match the RateDto constructor exactly.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}

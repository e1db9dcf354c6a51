namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SendFeedbackRequestRateDto
    /// </summary>
    public partial class SendFeedbackRequestRateDto : RateDto
    {
        /// <summary>
        /// Initializes a new instance of the SendFeedbackRequestRateDto class.
        /// </summary>
        public SendFeedbackRequestRateDto() { }

        /// <summary>
        /// Initializes a new instance of the SendFeedbackRequestRateDto class.
        /// </summary>
        public SendFeedbackRequestRateDto(long? rateId = default(long?), long? offerTicketId = default(long?), long? offerId = default(long?), long? ratedUserId = default(long?), long? ratingUserId = default(long?), string ratingUserName = default(string), System.DateTime? ratingUserBirthDate = default(System.DateTime?), int? ratingUserPositiveRate = default(int?), int? ratingUserNegativeRate = default(int?), bool? negativeRate = default(bool?), bool? positiveRate = default(bool?), bool? isDeleted = default(bool?), string description = default(string), string answer = default(string), bool? rateAsHost = default(bool?), System.DateTime? createStamp = default(System.DateTime?), string offerTitle = default(string))
            : base(rateId, offerTicketId, offerId, ratedUserId, ratingUserId, ratingUserName, ratingUserBirthDate, ratingUserPositiveRate, ratingUserNegativeRate, negativeRate, positiveRate, isDeleted, description, answer, rateAsHost, createStamp, offerTitle)
        {
        }
    }
}

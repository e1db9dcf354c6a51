/*
 * Describes one rating record: its own id, the ticket and offer it concerns, the rated and rating
 * user ids, details about the rating user, a positive and a negative flag, description and answer
 * text, and a create stamp. Newtonsoft.Json binds each property to its JsonProperty key, and
 * missing keys leave null. The class holds data only and enforces no relation between its fields.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Every property has a public getter and setter, and the parameterless constructor leaves all
    /// of them null.
    /// </summary>
    public class RateDto
    {
        /// <summary>
        /// Initializes a new instance of the RateDto class.
        /// </summary>
        public RateDto() { }

        /// <summary>
        /// Initializes a new instance of the RateDto class.
        /// </summary>
        public RateDto(long? rateId = default(long?), long? offerTicketId = default(long?), long? offerId = default(long?), long? ratedUserId = default(long?), long? ratingUserId = default(long?), string ratingUserName = default(string), System.DateTime? ratingUserBirthDate = default(System.DateTime?), int? ratingUserPositiveRate = default(int?), int? ratingUserNegativeRate = default(int?), bool? negativeRate = default(bool?), bool? positiveRate = default(bool?), bool? isDeleted = default(bool?), string description = default(string), string answer = default(string), bool? rateAsHost = default(bool?), System.DateTime? createStamp = default(System.DateTime?), string offerTitle = default(string))
        {
            // All seventeen optional arguments are assigned one-to-one, and omitted ones stay
            // null.
            RateId = rateId;
            OfferTicketId = offerTicketId;
            OfferId = offerId;
            RatedUserId = ratedUserId;
            RatingUserId = ratingUserId;
            RatingUserName = ratingUserName;
            RatingUserBirthDate = ratingUserBirthDate;
            RatingUserPositiveRate = ratingUserPositiveRate;
            RatingUserNegativeRate = ratingUserNegativeRate;
            NegativeRate = negativeRate;
            PositiveRate = positiveRate;
            IsDeleted = isDeleted;
            Description = description;
            Answer = answer;
            RateAsHost = rateAsHost;
            CreateStamp = createStamp;
            OfferTitle = offerTitle;
        }

        [JsonProperty(PropertyName = "rateId")]
        public long? RateId { get; set; }

        [JsonProperty(PropertyName = "offerTicketId")]
        public long? OfferTicketId { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        /// <summary>
        /// RatedUserId and RatingUserId are separate long? ids, and nothing here requires them to
        /// differ.
        /// </summary>
        [JsonProperty(PropertyName = "ratedUserId")]
        public long? RatedUserId { get; set; }

        [JsonProperty(PropertyName = "ratingUserId")]
        public long? RatingUserId { get; set; }

        [JsonProperty(PropertyName = "ratingUserName")]
        public string RatingUserName { get; set; }

        [JsonProperty(PropertyName = "ratingUserBirthDate")]
        public System.DateTime? RatingUserBirthDate { get; set; }

        /// <summary>
        /// RatingUserPositiveRate and RatingUserNegativeRate are int? counts, unlike the bool?
        /// NegativeRate and PositiveRate flags below.
        /// </summary>
        [JsonProperty(PropertyName = "ratingUserPositiveRate")]
        public int? RatingUserPositiveRate { get; set; }

        [JsonProperty(PropertyName = "ratingUserNegativeRate")]
        public int? RatingUserNegativeRate { get; set; }

        /// <summary>
        /// NegativeRate and PositiveRate are independent bool? values. Nothing prevents both being
        /// true, both false, or both null.
        /// </summary>
        [JsonProperty(PropertyName = "negativeRate")]
        public bool? NegativeRate { get; set; }

        [JsonProperty(PropertyName = "positiveRate")]
        public bool? PositiveRate { get; set; }

        /// <summary>
        /// IsDeleted is carried as a flag only. No filtering on it happens in this class.
        /// </summary>
        [JsonProperty(PropertyName = "isDeleted")]
        public bool? IsDeleted { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "answer")]
        public string Answer { get; set; }

        /// <summary>
        /// RateAsHost is a bool?, so a caller must handle null as a third state.
        /// </summary>
        [JsonProperty(PropertyName = "rateAsHost")]
        public bool? RateAsHost { get; set; }

        [JsonProperty(PropertyName = "createStamp")]
        public System.DateTime? CreateStamp { get; set; }

        [JsonProperty(PropertyName = "offerTitle")]
        public string OfferTitle { get; set; }
    }
}

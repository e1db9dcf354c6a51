/*
 * Plain data carriers for ticket records exchanged as JSON through Newtonsoft.Json, with no
 * behaviour beyond holding values. Each property carries an explicit camelCase JSON name, so
 * renaming a C# property leaves the wire format unchanged, while editing a PropertyName string
 * changes it. Every field is nullable, so a ticket can be built or deserialized with any subset of
 * values and absent ones stay null. The parameterless constructor serves serializers and object
 * initializers, and the long constructor fills all thirty properties in one call.
 */
using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    public class TicketDto
    {
        /// <summary>
        /// Json.NET uses a public parameterless constructor when one exists, so deserialization
        /// creates the object here and then sets properties by their JSON names.
        /// </summary>
        public TicketDto()
        {            
        }

        /// <summary>
        /// Every parameter is optional, so callers should pass named arguments; with thirty
        /// positional slots, several neighbours share a type (five DateTime? stamps, several bool?
        /// flags) and a swapped position still compiles. A bare new TicketDto() binds to the
        /// parameterless constructor, because C# prefers the overload that fills no optional
        /// parameters.
        /// </summary>
        public TicketDto(long? id = default, long? offerId = default, long? userId = default,
            long? buyUserId = default, bool? isSelectedUser = default, long? offerOwnerId = default,
            int? userPositiveRate = default, int? userNegativeRate = default, string offerTitle = default,
            string description = default, string cityName = default, string hashTag = default,
            string placeInformation = default, double? price = default, double? range = default,
            string regionName = default, string street = default, bool? isRatedByGuest = default,
            bool? isRatedByHost = default, bool? isAnsweredByHost = default, bool? rateByGuest = default,
            string rateDescriptionByGuest = default, DateTime? rateStampByGuest = default,
            bool? isAccepted = default, string rejectedInformation = default, int? stateId = default,
            DateTime? startStamp = default, DateTime? endStamp = default, DateTime? buyStamp = default,
            DateTime? usedStamp = default)
        {
            // Each assignment copies its argument unchanged, with no range or consistency checks,
            // so for example EndStamp may come before StartStamp or Price may be negative.
            Id = id;
            OfferId = offerId;
            UserId = userId;
            BuyUserId = buyUserId;
            IsSelectedUser = isSelectedUser;
            OfferOwnerId = offerOwnerId;
            UserPositiveRate = userPositiveRate;
            UserNegativeRate = userNegativeRate;
            OfferTitle = offerTitle;
            Description = description;
            CityName = cityName;
            HashTag = hashTag;
            PlaceInformation = placeInformation;
            Price = price;
            Range = range;
            RegionName = regionName;
            Street = street;
            IsRatedByGuest = isRatedByGuest;
            IsRatedByHost = isRatedByHost;
            IsAnsweredByHost = isAnsweredByHost;
            RateByGuest = rateByGuest;
            RateDescriptionByGuest = rateDescriptionByGuest;
            RateStampByGuest = rateStampByGuest;
            IsAccepted = isAccepted;
            RejectedInformation = rejectedInformation;
            StateId = stateId;
            StartStamp = startStamp;
            EndStamp = endStamp;
            BuyStamp = buyStamp;
            UsedStamp = usedStamp;
        }

		/// <summary>
		/// The JSON key "id" is fixed here; Json.NET writes null for an unset value unless the
		/// serializer settings drop nulls.
		/// </summary>
		[JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "buyUserId")]
        public long? BuyUserId { get; set; }

        [JsonProperty(PropertyName = "isSelectedUser")]
        public bool? IsSelectedUser { get; set; }

        [JsonProperty(PropertyName = "offerOwnerId")]
        public long? OfferOwnerId { get; set; }

        [JsonProperty(PropertyName = "userPositiveRate")]
        public int? UserPositiveRate { get; set; }

        [JsonProperty(PropertyName = "userNegativeRate")]
        public int? UserNegativeRate { get; set; }

        [JsonProperty(PropertyName = "offerTitle")]
        public string OfferTitle { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "cityName")]
        public string CityName { get; set; }

        [JsonProperty(PropertyName = "hashTag")]
        public string HashTag { get; set; }

        [JsonProperty(PropertyName = "placeInformation")]
        public string PlaceInformation { get; set; }

        /// <summary>
        /// Price and Range are double?, so JSON numbers deserialize as binary floating point and
        /// decimal amounts may not round-trip exactly.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }

        [JsonProperty(PropertyName = "range")]
        public double? Range { get; set; }

        [JsonProperty(PropertyName = "regionName")]
        public string RegionName { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "isRatedByGuest")]
        public bool? IsRatedByGuest { get; set; }

        [JsonProperty(PropertyName = "isRatedByHost")]
        public bool? IsRatedByHost { get; set; }

        [JsonProperty(PropertyName = "isAnsweredByHost")]
        public bool? IsAnsweredByHost { get; set; }

        /// <summary>
        /// RateByGuest is a bool? rather than a number, so the JSON value must be true, false or
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "rateByGuest")]
        public bool? RateByGuest { get; set; }

        [JsonProperty(PropertyName = "rateDescriptionByGuest")]
        public string RateDescriptionByGuest { get; set; }

        [JsonProperty(PropertyName = "rateStampByGuest")]
        public DateTime? RateStampByGuest { get; set; }

        [JsonProperty(PropertyName = "isAccepted")]
        public bool? IsAccepted { get; set; }

        [JsonProperty(PropertyName = "rejectedInformation")]
        public string RejectedInformation { get; set; }

        /// <summary>
        /// StateId is a bare int? with no enum mapping here, so any integer in the JSON is
        /// accepted.
        /// </summary>
        [JsonProperty(PropertyName = "stateId")]
        public int? StateId { get; set; }

        /// <summary>
        /// The four stamp properties use DateTime?, so their time zone handling depends on
        /// Json.NET's date settings rather than on this class.
        /// </summary>
        [JsonProperty(PropertyName = "startStamp")]
        public DateTime? StartStamp { get; set; }

        [JsonProperty(PropertyName = "endStamp")]
        public DateTime? EndStamp { get; set; }

        [JsonProperty(PropertyName = "buyStamp")]
        public DateTime? BuyStamp { get; set; }

        [JsonProperty(PropertyName = "usedStamp")]
        public DateTime? UsedStamp { get; set; }
    }
}

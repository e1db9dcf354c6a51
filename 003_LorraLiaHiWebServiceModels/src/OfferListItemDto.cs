/*
 * Describes one offer as it appears in a list returned by the service. It combines offer fields
 * (times, text, price, place, ticket counts) with fields about the offer's user (name, rating
 * counts, birth date). Newtonsoft.Json fills it by matching each JsonProperty key. Keys missing
 * from the response leave their property null. No member computes anything, so any totals or
 * remaining counts must be derived by the caller.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Read-only in practice, since it is a list row, though every property has a public setter.
    /// </summary>
    public class OfferListItemDto
    {
        /// <summary>
        /// Initializes a new instance of the OfferListItemDto class.
        /// </summary>
        public OfferListItemDto() { }

        /// <summary>
        /// Initializes a new instance of the OfferListItemDto class.
        /// </summary>
        public OfferListItemDto(long? id = default(long?), long? userId = default(long?), System.DateTime? stampFrom = default(System.DateTime?), System.DateTime? stampTo = default(System.DateTime?), string name = default(string), string description = default(string), string hashtags = default(string), bool? isPublic = default(bool?), double? price = default(double?), string city = default(string), int? cityId = default(int?), double? lat = default(double?), double? lon = default(double?), string userName = default(string), int? positiveRate = default(int?), int? negativeRate = default(int?), System.DateTime? birthDate = default(System.DateTime?), int? maxTickets = default(int?), int? soldTickets = default(int?), int? offerTypeId = default(int?), int? waitingToAccept = default(int?), int? waitingToOpinion = default(int?))
        {
            // Each of the optional constructor arguments is copied directly to the same-named
            // property.
            Id = id;
            UserId = userId;
            StampFrom = stampFrom;
            StampTo = stampTo;
            Name = name;
            Description = description;
            Hashtags = hashtags;
            // IsPublic is a bool?, so a caller must treat null separately from false.
            IsPublic = isPublic;
            Price = price;
            // City carries a name string and CityId an int? id. Both are stored and neither is
            // derived from the other.
            City = city;
            CityId = cityId;
            Lat = lat;
            Lon = lon;
            UserName = userName;
            // PositiveRate and NegativeRate are counts (int?), unlike the bool? flags of the same
            // names in RateDto.
            PositiveRate = positiveRate;
            NegativeRate = negativeRate;
            BirthDate = birthDate;
            // MaxTickets and SoldTickets are both nullable. In C#, MaxTickets - SoldTickets with
            // values 50 and null yields null, not 50, so a remaining-tickets figure needs both
            // values present.
            MaxTickets = maxTickets;
            SoldTickets = soldTickets;
            OfferTypeId = offerTypeId;
            WaitingToAccept = waitingToAccept;
            WaitingToOpinion = waitingToOpinion;
        }

        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "stampFrom")]
        public System.DateTime? StampFrom { get; set; }

        [JsonProperty(PropertyName = "stampTo")]
        public System.DateTime? StampTo { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "hashtags")]
        public string Hashtags { get; set; }

        [JsonProperty(PropertyName = "isPublic")]
        public bool? IsPublic { get; set; }

        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "cityId")]
        public int? CityId { get; set; }

        [JsonProperty(PropertyName = "lat")]
        public double? Lat { get; set; }

        [JsonProperty(PropertyName = "lon")]
        public double? Lon { get; set; }

        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "positiveRate")]
        public int? PositiveRate { get; set; }

        [JsonProperty(PropertyName = "negativeRate")]
        public int? NegativeRate { get; set; }

        /// <summary>
        /// BirthDate is the user's date as a DateTime?. Any age shown must be computed by the
        /// caller.
        /// </summary>
        [JsonProperty(PropertyName = "birthDate")]
        public System.DateTime? BirthDate { get; set; }

        [JsonProperty(PropertyName = "maxTickets")]
        public int? MaxTickets { get; set; }

        [JsonProperty(PropertyName = "soldTickets")]
        public int? SoldTickets { get; set; }

        [JsonProperty(PropertyName = "offerTypeId")]
        public int? OfferTypeId { get; set; }

        /// <summary>
        /// WaitingToAccept and WaitingToOpinion are int? counts supplied by the service, with no
        /// logic here.
        /// </summary>
        [JsonProperty(PropertyName = "waitingToAccept")]
        public int? WaitingToAccept { get; set; }

        [JsonProperty(PropertyName = "waitingToOpinion")]
        public int? WaitingToOpinion { get; set; }

    }
}

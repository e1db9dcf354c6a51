/*
 * Models one offer as a JSON data object with twenty-seven properties: identity and owner, name
 * and description, price, start and end stamps, address and coordinates, ticket counts, attached
 * users and a set of optional yes/no flags. The owner is an OfferDtoUser, which derives from
 * UserBasicDto, while UsersList holds UserBasicDto items, so both use the same user shape. The
 * constructors do no checks or conversions; they store what they are given and then call
 * CustomInit.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// OfferDto
    /// </summary>
    public partial class OfferDto
    {
        /// <summary>
        /// Initializes a new instance of the OfferDto class.
        /// </summary>
        public OfferDto()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the OfferDto class.
        /// </summary>
        public OfferDto(long? id = default(long?), OfferDtoUser user = default(OfferDtoUser), string name = default(string), string description = default(string), double? price = default(double?), System.DateTime? stampFrom = default(System.DateTime?), System.DateTime? stampTo = default(System.DateTime?), string city = default(string), string region = default(string), string street = default(string), string placeInformation = default(string), double? lat = default(double?), double? lon = default(double?), int? allTickets = default(int?), int? soldTickets = default(int?), System.Collections.Generic.IList<UserBasicDto> usersList = default(System.Collections.Generic.IList<UserBasicDto>), string hashtags = default(string), string dresscode = default(string), bool? ownAlcohol = default(bool?), bool? automaticApproval = default(bool?), bool? majority = default(bool?), bool? animals = default(bool?), bool? insurance = default(bool?), bool? verifiedAccount = default(bool?), bool? protection = default(bool?), bool? anonymousTicket = default(bool?), int? offerTypeId = default(int?))
        {
            // Assignment order follows the parameter list. Since every parameter is optional,
            // callers can pass named arguments, and anything omitted stays null.
            Id = id;
            User = user;
            Name = name;
            Description = description;
            Price = price;
            StampFrom = stampFrom;
            StampTo = stampTo;
            City = city;
            Region = region;
            Street = street;
            PlaceInformation = placeInformation;
            Lat = lat;
            Lon = lon;
            AllTickets = allTickets;
            SoldTickets = soldTickets;
            // The list reference is stored as passed, not copied, so later changes made through
            // the caller's list show up in this object too.
            UsersList = usersList;
            Hashtags = hashtags;
            Dresscode = dresscode;
            OwnAlcohol = ownAlcohol;
            AutomaticApproval = automaticApproval;
            Majority = majority;
            Animals = animals;
            Insurance = insurance;
            VerifiedAccount = verifiedAccount;
            Protection = protection;
            AnonymousTicket = anonymousTicket;
            OfferTypeId = offerTypeId;
            // Runs after all twenty-seven assignments, so a CustomInit implementation can fill in
            // defaults for values the caller left null.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "user")]
        public OfferDtoUser User { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// A nullable double, so null for a price not supplied stays distinct from 0.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }

        /// <summary>
        /// StampFrom and StampTo are stored independently, and this class does not require
        /// StampFrom to come before StampTo.
        /// </summary>
        [JsonProperty(PropertyName = "stampFrom")]
        public System.DateTime? StampFrom { get; set; }

        [JsonProperty(PropertyName = "stampTo")]
        public System.DateTime? StampTo { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "region")]
        public string Region { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "placeInformation")]
        public string PlaceInformation { get; set; }

        /// <summary>
        /// Lat and Lon use the same names and types as LocationDto, but are kept here as two flat
        /// properties rather than a nested object.
        /// </summary>
        [JsonProperty(PropertyName = "lat")]
        public double? Lat { get; set; }

        [JsonProperty(PropertyName = "lon")]
        public double? Lon { get; set; }

        [JsonProperty(PropertyName = "allTickets")]
        public int? AllTickets { get; set; }

        /// <summary>
        /// Stored apart from AllTickets with no derived field between them. For example, AllTickets
        /// 10 and SoldTickets 4 serialize as two separate numbers, and a reader wanting the
        /// difference must compute 10 - 4 = 6 itself.
        /// </summary>
        [JsonProperty(PropertyName = "soldTickets")]
        public int? SoldTickets { get; set; }

        [JsonProperty(PropertyName = "usersList")]
        public System.Collections.Generic.IList<UserBasicDto> UsersList { get; set; }

        [JsonProperty(PropertyName = "hashtags")]
        public string Hashtags { get; set; }

        [JsonProperty(PropertyName = "dresscode")]
        public string Dresscode { get; set; }

        /// <summary>
        /// Each flag from here down to AnonymousTicket is a nullable bool, so the JSON can carry
        /// true, false, or leave it unset as null.
        /// </summary>
        [JsonProperty(PropertyName = "ownAlcohol")]
        public bool? OwnAlcohol { get; set; }

        [JsonProperty(PropertyName = "automaticApproval")]
        public bool? AutomaticApproval { get; set; }

        [JsonProperty(PropertyName = "majority")]
        public bool? Majority { get; set; }

        [JsonProperty(PropertyName = "animals")]
        public bool? Animals { get; set; }

        [JsonProperty(PropertyName = "insurance")]
        public bool? Insurance { get; set; }

        [JsonProperty(PropertyName = "verifiedAccount")]
        public bool? VerifiedAccount { get; set; }

        [JsonProperty(PropertyName = "protection")]
        public bool? Protection { get; set; }

        [JsonProperty(PropertyName = "anonymousTicket")]
        public bool? AnonymousTicket { get; set; }

        [JsonProperty(PropertyName = "offerTypeId")]
        public int? OfferTypeId { get; set; }

    }
}

/*
 * Carries the basic editable fields of an offer between client and web service as JSON, with each
 * C# property bound to a fixed camelCase key by its JsonProperty attribute. Renaming a property
 * leaves the wire format unchanged. Changing a PropertyName string changes the key the payload
 * uses. Every member is nullable, so a key missing from incoming JSON leaves its property null.
 * The type holds data only: it has no validation and no logic, and no call order is needed.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Plain property bag, with no Validate override and no derived values. An object built with
    /// the parameterless constructor has every property null until it is set or deserialized.
    /// </summary>
    public class OfferEditBasicDto
    {
        /// <summary>
        /// Initializes a new instance of the OfferEditBasicDto class.
        /// </summary>
        public OfferEditBasicDto() { }

        /// <summary>
        /// Initializes a new instance of the OfferEditBasicDto class.
        /// </summary>
        public OfferEditBasicDto(long? id = default(long?), bool? isPublish = default(bool?), System.DateTime? stampFrom = default(System.DateTime?), System.DateTime? stampTo = default(System.DateTime?), string name = default(string), string description = default(string), double? price = default(double?), int? count = default(int?), string hashtags = default(string), int? dresscodeId = default(int?), bool? isDresscode = default(bool?), bool? ownAlcohol = default(bool?), bool? automaticApproval = default(bool?), bool? majority = default(bool?), bool? animals = default(bool?), bool? insurance = default(bool?), bool? verifiedAccount = default(bool?), bool? protection = default(bool?), bool? visibilityGuestListForOthers = default(bool?), bool? anonymousTicket = default(bool?), int? offerTypeId = default(int?))
        {
            // Each optional parameter is copied one-to-one into the property of the same name. Any
            // argument left out stays null, so new OfferEditBasicDto(id: 5, name: "A") sets only
            // Id and Name.
            Id = id;
            IsPublish = isPublish;
            StampFrom = stampFrom;
            StampTo = stampTo;
            Name = name;
            Description = description;
            Price = price;
            Count = count;
            Hashtags = hashtags;
            DresscodeId = dresscodeId;
            IsDresscode = isDresscode;
            OwnAlcohol = ownAlcohol;
            AutomaticApproval = automaticApproval;
            Majority = majority;
            Animals = animals;
            Insurance = insurance;
            VerifiedAccount = verifiedAccount;
            Protection = protection;
            VisibilityGuestListForOthers = visibilityGuestListForOthers;
            AnonymousTicket = anonymousTicket;
            OfferTypeId = offerTypeId;
        }

        /// <summary>
        /// Id is the only long-typed identifier here. The other ids, such as DresscodeId and
        /// OfferTypeId, are int?.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "isPublish")]
        public bool? IsPublish { get; set; }

        /// <summary>
        /// StampFrom and StampTo are stored independently, and nothing here requires StampFrom to
        /// come before StampTo.
        /// </summary>
        [JsonProperty(PropertyName = "stampFrom")]
        public System.DateTime? StampFrom { get; set; }

        [JsonProperty(PropertyName = "stampTo")]
        public System.DateTime? StampTo { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Price is a double?, so null is distinct from 0.0.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int? Count { get; set; }

        /// <summary>
        /// Hashtags is one string. No splitting or parsing into separate tags happens in this
        /// class.
        /// </summary>
        [JsonProperty(PropertyName = "hashtags")]
        public string Hashtags { get; set; }

        /// <summary>
        /// DresscodeId and IsDresscode are separate values. Setting one does not change the other.
        /// </summary>
        [JsonProperty(PropertyName = "dresscodeId")]
        public int? DresscodeId { get; set; }

        [JsonProperty(PropertyName = "isDresscode")]
        public bool? IsDresscode { get; set; }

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

        [JsonProperty(PropertyName = "visibilityGuestListForOthers")]
        public bool? VisibilityGuestListForOthers { get; set; }

        [JsonProperty(PropertyName = "anonymousTicket")]
        public bool? AnonymousTicket { get; set; }

        /// <summary>
        /// OfferTypeId is a bare int?. The set of valid values is not defined in this class.
        /// </summary>
        [JsonProperty(PropertyName = "offerTypeId")]
        public int? OfferTypeId { get; set; }
    }
}

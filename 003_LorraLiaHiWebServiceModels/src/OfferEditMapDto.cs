/*
 * Carries the location part of an offer edit as JSON: the offer id it belongs to, city and region
 * ids, street text and a coordinate pair. All members are nullable, so keys absent from the
 * payload stay null.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class OfferEditMapDto
    {
        /// <summary>
        /// Initializes a new instance of the OfferEditMapDto class.
        /// </summary>
        public OfferEditMapDto() { }

        /// <summary>
        /// Initializes a new instance of the OfferEditMapDto class.
        /// </summary>
        public OfferEditMapDto(long? offerId = default(long?), int? cityId = default(int?), int? cityRegionId = default(int?), string street = default(string), string information = default(string), double? lat = default(double?), double? lon = default(double?))
        {
            // The constructor assigns each optional argument straight to its property, and omitted
            // arguments leave null.
            OfferId = offerId;
            CityId = cityId;
            CityRegionId = cityRegionId;
            Street = street;
            Information = information;
            // Lat and Lon are independent double? values. No range check is applied, so either can
            // be null while the other is set.
            Lat = lat;
            Lon = lon;
        }

        /// <summary>
        /// OfferId is long? while CityId and CityRegionId are int?, matching the types used in the
        /// constructor.
        /// </summary>
        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "cityId")]
        public int? CityId { get; set; }

        [JsonProperty(PropertyName = "cityRegionId")]
        public int? CityRegionId { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "information")]
        public string Information { get; set; }

        [JsonProperty(PropertyName = "lat")]
        public double? Lat { get; set; }

        [JsonProperty(PropertyName = "lon")]
        public double? Lon { get; set; }
    }
}

using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Data for a new offer. Price is a double, so amounts may not be exact decimal values. All
    /// three fields are nullable and may be sent empty.
    /// </summary>
    public class AddOfferDto
    {
        /// <summary>
        /// Initializes a new instance of the AddOfferDto class.
        /// </summary>
        public AddOfferDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferDto class.
        /// </summary>
        public AddOfferDto(string name = default(string), int? offerTypeId = default(int?), double? price = default(double?))
        {
            // Plain assignment with no range checks. A negative or zero price, or a null name, is
            // passed through as given.
            Name = name;
            OfferTypeId = offerTypeId;
            Price = price;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "offerTypeId")]
        public int? OfferTypeId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }
    }
}

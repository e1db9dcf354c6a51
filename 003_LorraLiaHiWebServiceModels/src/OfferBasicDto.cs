namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// OfferBasicDto
    /// </summary>
    public partial class OfferBasicDto
    {
        /// <summary>
        /// Initializes a new instance of the OfferBasicDto class.
        /// </summary>
        public OfferBasicDto()
        {
          // Serializer entry point; every field starts null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the OfferBasicDto class.
        /// </summary>
        public OfferBasicDto(long? id = default(long?), string name = default(string), int? positiveRate = default(int?), int? negativeRate = default(int?), System.DateTime? date = default(System.DateTime?), long? offerOwnerId = default(long?))
        {
            Id = id;
            Name = name;
            PositiveRate = positiveRate;
            NegativeRate = negativeRate;
            Date = date;
            OfferOwnerId = offerOwnerId;
            // CustomInit runs last.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Positive and negative rates are separate counts; derive any score from both, for example
        /// 8 positive and 2 negative give 80% positive.
        /// </summary>
        [JsonProperty(PropertyName = "positiveRate")]
        public int? PositiveRate { get; set; }

        [JsonProperty(PropertyName = "negativeRate")]
        public int? NegativeRate { get; set; }

        [JsonProperty(PropertyName = "date")]
        public System.DateTime? Date { get; set; }

        /// <summary>
        /// Owner id only; OfferDto carries the fuller owner object as User.
        /// </summary>
        [JsonProperty(PropertyName = "offerOwnerId")]
        public long? OfferOwnerId { get; set; }

    }
}

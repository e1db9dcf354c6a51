namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// LocationDto
    /// </summary>
    public partial class LocationDto
    {
        /// <summary>
        /// Initializes a new instance of the LocationDto class.
        /// </summary>
        public LocationDto()
        {
          // Serializer entry point; Lat and Lon both start null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LocationDto class.
        /// </summary>
        public LocationDto(double? lat = default(double?), double? lon = default(double?))
        {
            // Both coordinates are nullable and independent, so one may be set without the other;
            // treat the location as present only when both have a value.
            Lat = lat;
            Lon = lon;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Latitude in degrees is normally within -90..90; no range check is made here.
        /// </summary>
        [JsonProperty(PropertyName = "lat")]
        public double? Lat { get; set; }

        [JsonProperty(PropertyName = "lon")]
        public double? Lon { get; set; }

    }
}

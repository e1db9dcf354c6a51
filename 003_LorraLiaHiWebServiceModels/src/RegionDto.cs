using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// An id and name pair for a region. Id is int, unlike the long ids of offers and users.
    /// </summary>
    public class RegionDto
    {
        /// <summary>
        /// Initializes a new instance of the RegionDto class.
        /// </summary>
        public RegionDto() { }

        /// <summary>
        /// Initializes a new instance of the RegionDto class.
        /// </summary>
        public RegionDto(int? id = default(int?), string name = default(string))
        {
            Id = id;
            Name = name;
        }

        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}

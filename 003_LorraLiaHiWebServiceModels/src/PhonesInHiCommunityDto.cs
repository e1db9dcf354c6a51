using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Pairs a phone number with a user id. PhoneNumber is a free string with no format enforced
    /// here.
    /// </summary>
    public class PhonesInHiCommunityDto
    {
        /// <summary>
        /// Initializes a new instance of the PhonesInHiCommunityDto class.
        /// </summary>
        public PhonesInHiCommunityDto() { }

        /// <summary>
        /// Initializes a new instance of the PhonesInHiCommunityDto class.
        /// </summary>
        public PhonesInHiCommunityDto(string phoneNumber = default(string), long? userId = default(long?))
        {
            PhoneNumber = phoneNumber;
            UserId = userId;
        }

        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

    }
}

/*
 * Query for free devices that carries caller details (SecretHash, UserEmail, Os) and optional
 * coordinates.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices
{
    [DataContract]
    public class GetAllFreeDevicesRequest
    {
        [DataMember]
        public string SecretHash { get; set; }
        [DataMember]
        public string UserEmail { get; set; }

        [DataMember]
        public string Os { get; set; }

        /// <summary>
        /// Nullable, so an omitted coordinate stays null instead of becoming 0, which would be a
        /// real point on the map.
        /// </summary>
        [DataMember]
        public decimal? Lat { get; set; }

        [DataMember]
        public decimal? Lon { get; set; }
    }
}

/*
 * Serialized summary of a place: name, description, decimal coordinates, distance in kilometres
 * and an image carried as a Base64 string.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class InterestingPlace
    {
        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public string Description { set; get; }

        [DataMember]
        public decimal Lat { set; get; }

        [DataMember]
        public decimal Lon { set; get; }

        [DataMember]
        public decimal DistanceKm { set; get; }

        [DataMember]
        public string ImageBase64 { set; get; }
    }
}

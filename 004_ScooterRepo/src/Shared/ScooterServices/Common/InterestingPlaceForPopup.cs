/*
 * Smaller view of a place than InterestingPlaceAllData: id, name, distance, short description, a
 * PositionDto instead of separate Lat and Lon, a telephone number and average popularity.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class InterestingPlaceForPopup
    {
        [DataMember]
        public int Id { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public decimal DistanceKm { set; get; }

        [DataMember]
        public string ShortDescription { set; get; }

        [DataMember]
        public PositionDto Position { set; get; }

        [DataMember]
        public string TelephoneNumber { set; get; }

        [DataMember]
        public int AveragePopularity { set; get; }
    }
}

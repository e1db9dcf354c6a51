/*
 * One map point: an integer Lp with decimal latitude and longitude.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class GpsPoints
    {
        [DataMember]
        public int Lp { get; set; }

        [DataMember]
        public decimal Lat { get; set; }

        [DataMember]
        public decimal Lon { get; set; }
    }
}

/*
 * Tour entry with the same three members as PackageDto: an integer Id, a Name and an exact decimal
 * Price.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract]
    public class TourDto
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public decimal Price { get; set; }
    }
}

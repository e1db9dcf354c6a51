/*
 * Package entry with an integer Id, a Name and a decimal Price, which holds amounts such as 0.10
 * exactly rather than as binary floating point.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract]
    public class PackageDto
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public decimal Price { get; set; }
    }
}

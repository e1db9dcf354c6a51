/*
 * Service-point query made of a SecretHash and an integer ServicePointId, the same shape as the
 * interesting-place query.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetServicePoint
{
    [DataContract]
    public class GetServicePointRequest
    {
        [DataMember]
        public string SecretHash { get; set; }
        [DataMember]
        public int ServicePointId { get; set; }
    }
}

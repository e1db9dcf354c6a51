/*
 * Area query that carries only a SecretHash string in its contract.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices
{
    [DataContract]
    public class GetAreasRequest
    {
        [DataMember]
        public string SecretHash { get; set; }
    }
}

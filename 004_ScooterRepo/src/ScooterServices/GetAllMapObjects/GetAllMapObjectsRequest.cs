/*
 * Map-objects query whose only serialized member is SecretHash; it carries no IdentityToken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetAllMapObjects
{
    [DataContract]
    public class GetAllMapObjectsRequest
    {
        [DataMember]
        public string SecretHash { get; set; }
    }
}

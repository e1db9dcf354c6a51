/*
 * Request for consent flags that carries only an IdentityToken.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetUserConsents
{
    [DataContract]
    public class GetUserConsentsRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

/*
 * Request for maps that carries only an IdentityToken.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetMaps
{
    [DataContract]
    public class GetMapsRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

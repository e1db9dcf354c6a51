/*
 * Request for account data that carries only an IdentityToken.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetMyAccountData
{
    [DataContract]
    public class GetMyAccountDataRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

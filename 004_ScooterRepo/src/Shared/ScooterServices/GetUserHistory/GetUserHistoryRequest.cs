/*
 * Request for user history that carries only an IdentityToken.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetUserHistory
{
    [DataContract]
    public class GetUserHistoryRequest
    {
       [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

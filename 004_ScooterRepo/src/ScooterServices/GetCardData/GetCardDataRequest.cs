/*
 * Card-data query identified only by the caller's IdentityToken; it sends no other fields.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetCardData
{
    [DataContract]
    public class GetCardDataRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

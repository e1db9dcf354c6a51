/*
 * Card-removal command whose only member is the caller's IdentityToken; it sends no card number.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.RemoveCard
{
    [DataContract]
    public class RemoveCardRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

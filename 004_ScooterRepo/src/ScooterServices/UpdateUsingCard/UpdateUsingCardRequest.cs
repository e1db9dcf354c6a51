/*
 * Sends a single UseCard flag with the IdentityToken; because it is a bool, an omitted value
 * arrives as false.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.UpdateUsingCard
{
    [DataContract]
    public class UpdateUsingCardRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }

        [DataMember]
        public bool UseCard { get; set; }
    }
}

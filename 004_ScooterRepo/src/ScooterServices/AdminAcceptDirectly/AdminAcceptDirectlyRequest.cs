/*
 * Names a device by its string DeviceNumber and carries the caller's IdentityToken; both are
 * serialized members of the contract.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminAcceptDirectly
{
    [DataContract]
    public class AdminAcceptDirectlyRequest
    {
        [DataMember]
        public string DeviceNumber { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

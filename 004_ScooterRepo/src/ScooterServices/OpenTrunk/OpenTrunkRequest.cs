/*
 * Command that names a device by its integer DeviceId plus the caller's IdentityToken, the pattern
 * the parking, reservation and usage requests share.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.OpenTrunk
{
    [DataContract]
    public class OpenTrunkRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

/*
 * Looks up a device by its string DeviceNumber rather than a numeric id, with the caller's
 * IdentityToken as the second serialized member.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminGetDeviceInfo
{
    [DataContract]
    public class AdminGetDeviceInfoRequest
    {
        [DataMember]
        public string DeviceNumber { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

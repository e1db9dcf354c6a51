/*
 * Start-service request that names the device by its string DeviceNumber and carries the
 * IdentityToken, the same shape as the other admin requests here.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminStartService
{
    [DataContract]
    public class AdminStartServiceRequest
    {
        [DataMember]
        public string DeviceNumber { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

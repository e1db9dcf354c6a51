/*
 * Stop-service request with the device's string DeviceNumber and the caller's IdentityToken,
 * matching the start-service request field for field.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminStopService
{
    [DataContract]
    public class AdminStopServiceRequest
    {
        [DataMember]
        public string DeviceNumber { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

/*
 * Stop-service reply made of an ErrorInfo and a DeviceDto, both left null by the class until a
 * handler assigns them.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminStopService
{
    [DataContract]
    public class AdminStopServiceResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }
    }
}

/*
 * Start-service reply with an ErrorInfo and a DeviceDto; the stop-service and stop-using replies
 * share this two-member shape.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminStartService
{
    [DataContract]
    public class AdminStartServiceResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }
    }
}

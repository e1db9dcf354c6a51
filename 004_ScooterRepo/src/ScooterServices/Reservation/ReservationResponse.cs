/*
 * Reservation reply with an ErrorInfo, the DeviceDto and an integer ReservationMinutes, which is 0
 * when not set.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Reservation
{
    [DataContract]
    public class ReservationResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }
        [DataMember]
        public int ReservationMinutes { get; set; }
    }
}

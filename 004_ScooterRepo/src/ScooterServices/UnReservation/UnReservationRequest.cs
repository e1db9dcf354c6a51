/*
 * Same shape as ReservationRequest: an integer DeviceId plus the caller's IdentityToken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.UnReservation
{
    [DataContract]
    public class UnReservationRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

/*
 * Reservation command that names one device by its integer DeviceId, together with the caller's
 * IdentityToken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Reservation
{
    [DataContract]
    public class ReservationRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }


    }
}

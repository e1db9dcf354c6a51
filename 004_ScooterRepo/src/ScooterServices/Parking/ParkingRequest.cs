/*
 * Parking command for one device, sent as an integer DeviceId with an IdentityToken; a missing
 * DeviceId reads as 0.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Parking
{
    [DataContract]
    public class ParkingRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }


    }
}

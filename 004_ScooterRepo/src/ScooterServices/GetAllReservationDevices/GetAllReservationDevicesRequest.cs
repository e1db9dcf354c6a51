/*
 * Query for reservation devices, identified only by the caller's IdentityToken and carrying no
 * device or location fields.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetAllReservationDevices
{
    [DataContract]
    public class GetAllReservationDevicesRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

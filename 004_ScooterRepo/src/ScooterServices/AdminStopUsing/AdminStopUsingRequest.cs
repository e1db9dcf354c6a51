/*
 * Admin stop-using request that names the device by its DeviceNumber string, whereas
 * StopUsingRequest uses an integer DeviceId.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminStopUsing
{
    [DataContract]
    public class AdminStopUsingRequest
    {
        [DataMember]
        public string DeviceNumber { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

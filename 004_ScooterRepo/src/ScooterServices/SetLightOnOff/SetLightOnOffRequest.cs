/*
 * Light command for one integer DeviceId with a LightOn flag and the IdentityToken; an omitted
 * flag reads as false.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.SetLightOnOff
{
    [DataContract]
    public class SetLightOnOffRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public bool LightOn { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

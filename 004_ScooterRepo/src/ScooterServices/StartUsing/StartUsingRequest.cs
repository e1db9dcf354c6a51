/*
 * Start-use command that names the device by its integer DeviceId along with the caller's
 * IdentityToken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.StartUsing
{
    [DataContract]
    public class StartUsingRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }


    }
}

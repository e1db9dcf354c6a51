/*
 * Device lookup keyed by a string DeviceNumber plus an IdentityToken; unlike the id-based device
 * query it sends no coordinates.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetDeviceInfoByNumber
{
    [DataContract]
    public class GetDeviceInfoByNumberRequest
    {
        [DataMember]
        public string DeviceNumber { get; set; }

        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

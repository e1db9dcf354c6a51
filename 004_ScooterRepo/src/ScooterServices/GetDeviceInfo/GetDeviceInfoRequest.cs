/*
 * Device query that sends an integer DeviceId, the caller's Lat and Lon, and an IdentityToken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetDeviceInfo
{
    [DataContract]
    public class GetDeviceInfoRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted coordinate arrives as 0 rather than null, unlike the
        /// optional pair on the free-device query.
        /// </summary>
        [DataMember]
        public decimal Lat { get; set; }
        [DataMember]
        public decimal Lon { get; set; }

        [DataMember]
        public IdentityToken IdentityToken { get; set; }
    }
}

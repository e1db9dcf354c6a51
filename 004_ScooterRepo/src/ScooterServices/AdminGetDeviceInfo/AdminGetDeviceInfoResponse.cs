/*
 * Reply that bundles an ErrorInfo with a DeviceDto, an Area and a UserHistoryDto, so a single call
 * returns all four parts.
 */
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminGetDeviceInfo
{
    [DataContract]
    public class AdminGetDeviceInfoResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }
        [DataMember]
        public Area Area { get; set; }
        /// <summary>
        /// The property name is also the wire name, so this member serializes under the key
        /// UserHistoryDto.
        /// </summary>
        [DataMember]
        public UserHistoryDto UserHistoryDto { get; set; }
    }
}

/*
 * Reply that pairs an ErrorInfo with a DeviceInfo object instead of the DeviceDto carried by the
 * parking, reservation and usage replies.
 */
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetDeviceInfo
{
    [DataContract]
    public class GetDeviceInfoResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceInfo DeviceInfo { get; set; }

    }
}

/*
 * Reply with an ErrorInfo and a DeviceInfo that matches the id-based device reply member for
 * member, so both lookups return the same shape.
 */
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetDeviceInfoByNumber
{
    [DataContract]
    public class GetDeviceInfoByNumberResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceInfo DeviceInfo { get; set; }

    }
}

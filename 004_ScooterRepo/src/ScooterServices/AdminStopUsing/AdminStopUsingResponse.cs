/*
 * Reply of the admin stop-using call, with an ErrorInfo and a DeviceDto; the class gives neither
 * member a default value.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AdminStopUsing
{
    [DataContract]
    public class AdminStopUsingResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }
    }
}

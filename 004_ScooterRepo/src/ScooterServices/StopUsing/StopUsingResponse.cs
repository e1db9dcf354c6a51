/*
 * Stop-use reply that holds an ErrorInfo preset by the constructor, the DeviceDto and an
 * IsParkingMode flag that reads false unless set.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.StopUsing
{
    [DataContract]
    public class StopUsingResponse
    {
        public StopUsingResponse()
        {
            ErrorInfo = new ErrorInfo();
        }

        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public DeviceDto Device { get; set; }

        [DataMember]
        public bool IsParkingMode { get; set; }
    }
}

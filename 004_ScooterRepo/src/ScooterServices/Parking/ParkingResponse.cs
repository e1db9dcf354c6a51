/*
 * Parking reply with a DeviceDto and an ErrorInfo; the constructor creates the ErrorInfo up front,
 * so error fields can be set on it directly.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Parking
{
    [DataContract]
    public class ParkingResponse
    {
        public ParkingResponse()
        {
            ErrorInfo = new ErrorInfo();
        }

        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }
    }
}

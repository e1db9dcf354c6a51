/*
 * Reply that lists devices alongside an ErrorInfo.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetAllReservationDevices
{
    [DataContract]
    public class GetAllReservationDevicesResponse
    {
        /// <summary>
        /// Presets ErrorInfo so code that builds this reply with new can set error fields without a
        /// null check; DataContractSerializer skips constructors when it reads, so a deserialized
        /// copy lacks this default.
        /// </summary>
        public GetAllReservationDevicesResponse()
        {
            ErrorInfo = new ErrorInfo();
        }

        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public List<DeviceDto> Devices { get; set; }
    }
}

/*
 * Free-device reply that reports errors through IsError and ErrorMessage rather than ErrorInfo,
 * and adds a Stamp time, an integer Discount and the device list.
 */
using Scooter.Repo.ScooterServices.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices
{
    [DataContract]
    public class GetAllFreeDevicesResponse
    {
        [DataMember]
        public DateTime Stamp { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public int Discount { get; set; }

        /// <summary>
        /// The class never creates this list, so it stays null unless it is assigned before
        /// serialization.
        /// </summary>
        [DataMember]
        public List<DeviceDto> Devices { get; set; }

    }
}

/*
 * Map reply that groups three lists (devices, interesting places and service points in popup form)
 * beside an ErrorInfo; the class creates none of the lists, so each is null until assigned.
 */
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetAllMapObjects
{
    [DataContract]
    public class GetAllMapObjectsResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
      
        [DataMember]
        public List<DeviceDto> Devices { get; set; }

        [DataMember]
        public List<InterestingPlaceForPopup> InterestingPlaces { get; set; }

        [DataMember]
        public List<ServicePointForPopup> ServicePoints { get; set; }
    }
}

/*
 * Short device entry for lists: number, range as text, whether it is rented and until when, and an
 * optional type id.
 */
using System;
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class DeviceListItemInfoDto
    {
        [DataMember]
        public string Number { set; get; }

        [DataMember]
        public string Range { set; get; }

        [DataMember]
        public bool IsRented { set; get; }

        [DataMember]
        public DateTime? IsRentedTo { set; get; }

        [DataMember] 
        public int? TypeId { get; set; }

    }
}

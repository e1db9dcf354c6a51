/*
 * Serializable description of one device: identifiers, position, range, parking mode, reservation
 * and usage state, nearby interesting places, trunk state, status and a free-text message. Every
 * property carries [DataMember], so all of them belong to the data contract. The nullable ones
 * (reservation end, reserving and using user ids, type id, trunk state) may be sent as null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class DeviceInfo
    {
        [DataMember]
        public bool IsParkingMode { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public string RegisterNumber { set; get; }

        [DataMember]
        public string DeviceNumber { set; get; }

        [DataMember]
        public int Id { set; get; }

        [DataMember]
        public PositionDto Position { set; get; }

        /// <summary>
        /// A decimal here, while DeviceListItemInfoDto carries its Range as a string.
        /// </summary>
        [DataMember]
        public decimal Range { set; get; }

        [DataMember]
        public DateTime? ReservationTo { set; get; }

        [DataMember]
        public bool IsActualUsing { set; get; }

        [DataMember]
        public List<InterestingPlace> InterestingPlaces { set; get; }

        [DataMember]
        public string Status { set; get; }

        [DataMember]
        public int? ReservationUserId { set; get; }

        [DataMember]
        public int? UsingUserId { set; get; }

        [DataMember]
        public int? DeviceTypeId { set; get; }

        [DataMember]
        public bool? TrunkIsOpen { set; get; }

        [DataMember] 
        public string Message { set; get; }
    }
}

/*
 * Device state as sent over the service: identity and registration strings, price per minute,
 * range, last known position, engine and parking flags, and which users hold a reservation on the
 * device or are using it.
 */
using System;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract]
    public class DeviceDto
    {
        [DataMember]
        public bool IsParkingMode { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string RegisterNumber { get; set; }

        [DataMember]
        public string DeviceNumber { get; set; }

        [DataMember]
        public string DeviceRefId { get; set; }

        /// <summary>
        /// These ids are nullable, so a missing client, device type, reserving user or using user
        /// is sent as null and cannot be confused with an id of 0.
        /// </summary>
        [DataMember]
        public int? ClientId { get; set; }

        [DataMember]
        public int? DeviceTypeId { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public decimal PricePerMinute { get; set; }
        [DataMember]
        public PositionDto Position { get; set; }

        [DataMember]
        public decimal Range { get; set; }

        /// <summary>
        /// ReservationTo and LastFrameStamp are nullable, so each can be left unset (null)
        /// independently of the boolean flags.
        /// </summary>
        [DataMember]
        public DateTime? ReservationTo { get; set; }

        [DataMember]
        public bool IsActualUsing { get; set; }

        /// <summary>
        /// Status is free text alongside the IsParkingMode, IsActualUsing and EngineIsOn flags, and
        /// this type does not keep the text and the flags consistent with each other.
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public int? ReservationUserId { get; set; }

        [DataMember]
        public int? UsingUserId { get; set; }

        [DataMember]
        public DateTime? LastFrameStamp { get; set; }

        [DataMember]
        public bool EngineIsOn { get; set; }
    }
}

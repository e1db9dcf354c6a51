/*
 * One entry of a user's history: device numbers, start and optional end time, distance, several
 * cost parts, package and minute counts, internal release and accept users with stamps, and user
 * contact fields. Two computed properties format the distance and sum a total cost; both are
 * excluded from serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class UserHistoryDto
    {
        /// <summary>
        /// Has no [DataMember], so a serializer honouring this data contract skips it.
        /// </summary>
        public int DeviceId { get; set; }

        [DataMember]
        public string DeviceNumber;

        [DataMember]
        public string RegisterNumber;

        [DataMember]
        public DateTime StartTime;

        [DataMember]
        public DateTime? EndTime;

        [DataMember]
        public decimal DistanceKm;        

        [DataMember]
        public decimal Cost;

        [DataMember]
        public bool IsParking;

        [DataMember]
        public decimal CostGross;

        [DataMember]
        public decimal CostFromPricePackage;        

        [DataMember]
        public decimal ManualCostValue;

        [DataMember]
        public string ReleaseInternalUser;

        [DataMember]
        public DateTime? ReleaseInternalUserStamp;

        [DataMember] 
        public string AcceptInternalUser;

        [DataMember] 
        public DateTime? AcceptInternalUserStamp;

        [DataMember]
        public string PackageName;

        [DataMember]
        public int? PackageMinutes;

        [DataMember]
        public int? TotalMinutes;

        [DataMember]
        public int? OverflowsMinutes;

        [DataMember]
        public string UserName;

        [DataMember]
        public string UserDockNumber;

        [DataMember]
        public string UserDockType;

        [DataMember]
        public string UserPhoneNumber;

        [DataMember]
        public bool IsService;

        [IgnoreDataMember]
        public string DistanceText
        {
            // Uses the current culture's N1 format: DistanceKm 1234.56 gives "1,234.6 km" under an
            // English culture.
            get { return DistanceKm.ToString("N1") + " km"; }
        }

        [IgnoreDataMember]
        public decimal TotalCost
        {
            // Sums three parts and leaves Cost out: CostGross 10, ManualCostValue 2 and
            // CostFromPricePackage 5 give 17.
            get { return CostGross + ManualCostValue + CostFromPricePackage; }            
        }
    }
}

/*
 * Single-place query made of a SecretHash and an integer InterestingPlaceId, which defaults to 0
 * if the field is missing.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetInterestingPlace
{
    [DataContract]
    public class GetInterestingPlaceRequest
    {
        [DataMember]
        public string SecretHash { get; set; }
        [DataMember]
        public int InterestingPlaceId { get; set; }
    }
}

/*
 * Reply that carries an ErrorInfo and the full InterestingPlaceAllData record.
 */
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetInterestingPlace
{
    [DataContract]
    public class GetInterestingPlaceResponse
    {
        /// <summary>
        /// Presets ErrorInfo for replies built with new; the InterestingPlace member stays null
        /// until it is assigned.
        /// </summary>
        public GetInterestingPlaceResponse()
        {
            ErrorInfo = new ErrorInfo();
        }

        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public InterestingPlaceAllData InterestingPlace { get; set; }


    }
}

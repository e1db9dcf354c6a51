/*
 * Reply holding the requested MyAccountDataDto together with an ErrorInfo.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetMyAccountData
{
    [DataContract]
    public class GetMyAccountDataResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public MyAccountDataDto MyAccountDataDto { get; set; }
       
    }
}

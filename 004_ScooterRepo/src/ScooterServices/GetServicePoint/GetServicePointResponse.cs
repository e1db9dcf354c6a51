/*
 * Reply with an ErrorInfo and a ServicePointAllData; unlike the interesting-place reply it has no
 * constructor, so ErrorInfo starts null.
 */
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetServicePoint
{
    [DataContract]
    public class GetServicePointResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public ServicePointAllData ServicePointData { get; set; }


    }
}

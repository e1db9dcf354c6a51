/*
 * Reply to a maps request: an ErrorInfo and the list of MapWithPoints, both data members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Scooter.Repo.Shared.ScooterServices.Common;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetMaps
{
    [DataContract]
    public class GetMapResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public List<MapWithPoints> MapWithPoints { get; set; }
    }
}

/*
 * Reply with an ErrorInfo and a list of UserHistoryDto entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Scooter.Repo.Shared.ScooterServices.Common;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetUserHistory
{
    [DataContract]
    public class GetUserHistoryResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public List<UserHistoryDto> UserHistory { get; set; }
    }
}

/*
 * Reply with three consent flags (private, marketing and remote law) plus an ErrorInfo;
 * SaveUserConsentsRequest sends the same flags.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetUserConsents
{
    [DataContract]
    public class GetUserConsentsResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public bool AllowPrivate { get; set; }

        [DataMember]
        public bool AllowMarketing { get; set; }

        [DataMember]
        public bool AllowRemoteLaw { get; set; }
    }
}

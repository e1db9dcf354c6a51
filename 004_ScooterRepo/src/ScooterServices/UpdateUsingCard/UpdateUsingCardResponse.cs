/*
 * Reply for the UseCard switch whose only serialized member is an ErrorInfo.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.UpdateUsingCard
{
    [DataContract]
    public class UpdateUsingCardResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

    }
}

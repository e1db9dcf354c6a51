/*
 * Reply to saving consents; it carries only an ErrorInfo.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.SaveUserConsents
{
    [DataContract]
    public class SaveUserConsentsResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

    }
}

/*
 * Login reply that reports its outcome through IsError and a Message string rather than ErrorInfo,
 * and returns UserEmail and UserHash strings.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.StopUsing
{
    [DataContract]
    public class TryLoginByFacebookResponse
    {
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public bool IsError { get; set; }
        [DataMember]
        public string UserEmail { get; set; }

        [DataMember]
        public string UserHash { get; set; }
    }
}

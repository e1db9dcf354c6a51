/*
 * Login request with three strings (SecretHash, AccessToken and UserId), declared in the StopUsing
 * namespace, so callers import that namespace to use it.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.StopUsing
{
    [DataContract]
    public class TryLoginByFacebookRequest
    {
        [DataMember]
        public string SecretHash { get; set; }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public string UserId { get; set; }
    }

}

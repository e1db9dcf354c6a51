/*
 * Request sending an IdentityToken and three consent flags to store; a bool defaults to false, so
 * any flag left unset goes out as false.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.SaveUserConsents
{
    [DataContract]
    public class SaveUserConsentsRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
        
        [DataMember]
        public bool AllowPrivate { get; set; }

        [DataMember]
        public bool AllowMarketing { get; set; }

        [DataMember]
        public bool AllowRemoteLaw { get; set; }
    }
}

/*
 * Request sending a MyAccountDataDto together with an IdentityToken.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetMaps
{
    [DataContract]
    public class SaveMyAccountDataRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }

        [DataMember]
        public MyAccountDataDto MyAccountDataDto { get; set; }
       
    }
}

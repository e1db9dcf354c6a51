/*
 * Caller credentials carried by each Admin request type: an email, the PassMd5 string and the
 * SecretHash string.
 */
using System.Runtime.Serialization;
namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract]
    public class IdentityToken
    {
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string PassMd5 { get; set; }

        [DataMember]
        public string SecretHash { get; set; }


    }

}

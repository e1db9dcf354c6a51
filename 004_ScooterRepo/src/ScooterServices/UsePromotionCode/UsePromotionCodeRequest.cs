/*
 * Promotion command that pairs the caller's IdentityToken with the code as a string, so the code
 * keeps any letters or leading zeros.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.UsePromotionCode
{
    [DataContract]
    public class UsePromotionCodeRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
        [DataMember]
        public string PromotionCode { get; set; }
    }
}

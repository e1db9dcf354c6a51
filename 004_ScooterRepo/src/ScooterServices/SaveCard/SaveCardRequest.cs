/*
 * Card-save command that carries the card number, the expiry month and year as separate ints, the
 * CVV code and the IdentityToken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.SaveCard
{
    [DataContract]
    public class SaveCardRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }

        /// <summary>
        /// Card number and CVV are strings, which keeps leading zeros; a CVV of 012 would shrink to
        /// 12 as an int.
        /// </summary>
        [DataMember]
        public string CardNumber { get; set; }
        [DataMember]
        public int CardExpireMonth { get; set; }
        [DataMember]
        public int CardExpireYear { get; set; }
        [DataMember]
        public string CardCVVCode { get; set; }
    }
}

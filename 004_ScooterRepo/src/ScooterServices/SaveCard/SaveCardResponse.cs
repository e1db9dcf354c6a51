/*
 * Card-save reply with a CardNumber string, a Link string and an ErrorInfo; the class itself sets
 * none of them.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.SaveCard
{
    [DataContract]
    public class SaveCardResponse
    {
        [DataMember]
        public string CardNumber { get; set; }

        [DataMember]
        public string Link { get; set; }


        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
    }
}

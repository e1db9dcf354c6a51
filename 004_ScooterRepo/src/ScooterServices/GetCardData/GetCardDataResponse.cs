/*
 * Card reply with the card number string, CardInUse and CardInVerification flags, and an
 * ErrorInfo; both flags read false when they are absent from the message.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.GetCardData
{
    [DataContract]
    public class GetCardDataResponse
    {
        [DataMember]
        public string CardNumber { get; set; }
        [DataMember]
        public bool CardInUse { get; set; }
        [DataMember]
        public bool CardInVerification { get; set; }
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
    }
}

/*
 * Request to start a payment: an IdentityToken and a decimal Amount.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.StartPayment
{
    [DataContract]
    public class StartPaymentRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }

        [DataMember]
        public decimal Amount { get; set; }
    }
}

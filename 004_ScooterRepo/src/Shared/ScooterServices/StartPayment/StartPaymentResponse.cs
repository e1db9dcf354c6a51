/*
 * Reply to starting a payment: an ErrorInfo and a RedirectUrl string.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.StartPayment
{
    [DataContract]
    public class StartPaymentResponse
    {
        /// <summary>
        /// Creates an empty ErrorInfo, so a newly constructed response starts with it non-null.
        /// </summary>
        public StartPaymentResponse()
        {
            ErrorInfo = new ErrorInfo();
        }

        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }

        [DataMember]
        public string RedirectUrl { get; set; }
    }
}

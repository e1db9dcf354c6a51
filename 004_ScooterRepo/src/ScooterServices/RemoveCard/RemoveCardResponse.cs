/*
 * Card-removal reply that reports only an ErrorInfo, which starts null because the class has no
 * constructor.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.RemoveCard
{
    [DataContract]
    public class RemoveCardResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
    }
}

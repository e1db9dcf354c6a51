/*
 * Reply to a promotion-code request that returns only an ErrorInfo, which is null unless a handler
 * sets it.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.UsePromotionCode
{
    [DataContract]
    public class UsePromotionCodeResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
    }
}

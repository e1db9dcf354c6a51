/*
 * Reply to saving account data; it carries only an ErrorInfo.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.GetMaps
{
    [DataContract]
    public class SaveMyAccountDataResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }       
    }
}

/*
 * Reply to the extended sign-up; its only member is an ErrorInfo, which the constructor creates
 * before any handler fills it.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Register
{
    [DataContract]
    public class StartRegisterExResponse
    {
        public StartRegisterExResponse()
        {
            ErrorInfo = new ErrorInfo();
        }
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }


    }
}

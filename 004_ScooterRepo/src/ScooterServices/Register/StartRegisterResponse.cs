/*
 * Reply to the basic sign-up; its single ErrorInfo member is created by the constructor so that
 * handlers can fill it directly.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Register
{
    [DataContract]
    public class StartRegisterResponse
    {
        public StartRegisterResponse()
        {
            ErrorInfo = new ErrorInfo();
        }
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }


    }
}

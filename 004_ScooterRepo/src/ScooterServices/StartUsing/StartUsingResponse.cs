/*
 * Start-use reply with an ErrorInfo and the DeviceDto; the constructor comes after the properties
 * but still presets ErrorInfo.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.StartUsing
{
    [DataContract]
    public class StartUsingResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
        [DataMember]
        public DeviceDto Device { get; set; }

        public StartUsingResponse()
        {
            ErrorInfo = new ErrorInfo();
        }
    }
}

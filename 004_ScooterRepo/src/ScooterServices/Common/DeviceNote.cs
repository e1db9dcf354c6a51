/*
 * Problem report for a device, identified by its registration number, with a text description and
 * an image sent as a string.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract]
    public class DeviceNote
    {
        [DataMember]
        public string DeviceRegistrationNumber { get; set; }
        [DataMember]
        public string ProblemDescription { get; set; }
        [DataMember]
        public string ImageBase64 { get; set; }
    }
}

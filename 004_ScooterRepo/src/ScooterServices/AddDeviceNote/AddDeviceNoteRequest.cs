/*
 * Carries a note about one device: the caller's IdentityToken, a Description, a picture string and
 * the device's RegisterNumber.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AddDeviceNote
{
    [DataContract]
    public class AddDeviceNoteRequest
    {
        [DataMember]
        public IdentityToken IdentityToken { get; set; }
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Pircture { get; set; }
        [DataMember]
        public string RegisterNumber { get; set; }
    }
}

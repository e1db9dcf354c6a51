/*
 * Reply to the device-note request; its only serialized member is an ErrorInfo, which stays null
 * unless set.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.AddDeviceNote
{
    [DataContract]
    public class AddDeviceNoteResponse
    {
        [DataMember]
        public ErrorInfo ErrorInfo { get; set; }
    }
}

/*
 * Stop-use command with an integer DeviceId, an IdentityToken and two optional fields, IsDirty and
 * IsBroken.
 */
using Scooter.Repo.ScooterServices.Common;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.StopUsing
{
    [DataContract]
    public class StopUsingRequest
    {
        [DataMember]
        public int DeviceId { get; set; }
        [DataMember]
        public IdentityToken IdentityToken { get; set; }

        /// <summary>
        /// IsDirty is a nullable int, not a bool like IsBroken, so it can be null or any integer,
        /// not just 0 or 1.
        /// </summary>
        [DataMember]
        public int? IsDirty { get; set; }

        [DataMember]
        public bool? IsBroken { get; set; }
    }
}

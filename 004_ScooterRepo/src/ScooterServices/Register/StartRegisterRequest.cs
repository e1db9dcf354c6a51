/*
 * Basic sign-up form: email, a password and its confirmation, four consent flags, an optional area
 * and a SecretHash, each serialized under its property name.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Register
{
    [DataContract]
    public class StartRegisterRequest
    {
        public StartRegisterRequest()
        {
        }

        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Password { get; set; }
        /// <summary>
        /// Both password strings are sent as they are, and nothing in this class compares them.
        /// </summary>
        [DataMember]
        public string ConfirmPassword { get; set; }

        [DataMember]
        public bool AcceptPrivate { get; set; }
        [DataMember]
        public bool AcceptRegulation { get; set; }
        [DataMember]
        public bool AcceptPrzetwarzanie { get; set; }
        [DataMember]
        public bool AcceptMarketing { get; set; }

        /// <summary>
        /// An unset area stays null, so 0 remains a separate value.
        /// </summary>
        [DataMember]
        public int? SelectedArea { get; set; }

        [DataMember]
        public string SecretHash { get; set; }
    }
}

/*
 * Extended sign-up form that holds every field of StartRegisterRequest plus first and last name,
 * phone number, Pesel and two document images as Base64 strings.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Register
{
    [DataContract]
    public class StartRegisterExRequest
    {
        public StartRegisterExRequest()
        {
        }

        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string ConfirmPassword { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string Pesel { get; set; }

        /// <summary>
        /// Images travel inline as Base64 text, which is about a third larger than the raw bytes;
        /// for example, 300 KB of image becomes about 400 KB in the message.
        /// </summary>
        [DataMember]
        public string DocumentBase64picture { get; set; }
        [DataMember]
        public string DocumentBase64pictureReverse { get; set; }

        /// <summary>
        /// The four consent flags are plain bool, so any flag the client omits reads as false.
        /// </summary>
        [DataMember]
        public bool AcceptPrivate { get; set; }
        [DataMember]
        public bool AcceptRegulation { get; set; }
        [DataMember]
        public bool AcceptPrzetwarzanie { get; set; }
        [DataMember]
        public bool AcceptMarketing { get; set; }

        /// <summary>
        /// Nullable, so when no area is chosen the value stays null rather than becoming area 0.
        /// </summary>
        [DataMember]
        public int? SelectedArea { get; set; }

        [DataMember]
        public string SecretHash { get; set; }
    }
}

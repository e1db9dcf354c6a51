/*
 * User summary returned in lists by the admin user search, with first and last names, phone
 * number, document number, two category flags and image strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract]
    public class UserDto
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        /// <summary>
        /// FullName has no DataMember attribute, so it is not serialized. It joins FirstName and
        /// LastName with a space, and its empty setter discards any assignment. For example, "A"
        /// and "B" give "A B", and "A" with a null LastName gives "A ".
        /// </summary>
        public string FullName { get { return FirstName + " " + LastName; } set { } }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string TelephoneNumber { get; set; }

        [DataMember]
        public string DocumentNumber { get; set; }

        [DataMember]
        public bool CategoryA { get; set; }

        [DataMember]
        public bool CategoryB { get; set; }

        [DataMember]
        public List<string> Images { get; set; }
    }
}

/*
 * Carries a user's profile fields for JSON exchange, mapping each of its eleven properties to a
 * camelCase key. The derived GetUserProfileResponseMyProfileData forwards its eleven constructor
 * arguments positionally to the full constructor here. That means this parameter order must stay
 * in step with that call.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// MyProfileData
    /// </summary>
    public partial class MyProfileData
    {
        /// <summary>
        /// Initializes a new instance of the MyProfileData class.
        /// </summary>
        public MyProfileData()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MyProfileData class.
        /// </summary>
        public MyProfileData(string phoneNumber = default(string), bool? phoneNumberIsConfirmed = default(bool?), string firstName = default(string), string lastName = default(string), string nick = default(string), string pictureBase64 = default(string), string city = default(string), string postCode = default(string), string street = default(string), string sex = default(string), System.DateTime? birthDate = default(System.DateTime?))
        {
            // Every argument is optional and defaults to null, so callers can pass any subset by
            // name and the rest stay null.
            PhoneNumber = phoneNumber;
            PhoneNumberIsConfirmed = phoneNumberIsConfirmed;
            FirstName = firstName;
            LastName = lastName;
            Nick = nick;
            PictureBase64 = pictureBase64;
            City = city;
            PostCode = postCode;
            Street = street;
            Sex = sex;
            BirthDate = birthDate;
            // Called last so that any CustomInit implementation runs after the eleven assignments,
            // both here and when a derived class chains to this constructor.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Nullable so that three states can be held: true, false, and null for a value that was
        /// not supplied.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumberIsConfirmed")]
        public bool? PhoneNumberIsConfirmed { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "nick")]
        public string Nick { get; set; }

        [JsonProperty(PropertyName = "pictureBase64")]
        public string PictureBase64 { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "postCode")]
        public string PostCode { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "sex")]
        public string Sex { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this as a date string rather than a number.
        /// </summary>
        [JsonProperty(PropertyName = "birthDate")]
        public System.DateTime? BirthDate { get; set; }

    }
}

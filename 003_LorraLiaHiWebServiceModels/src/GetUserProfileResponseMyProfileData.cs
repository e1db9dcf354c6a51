namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserProfileResponse_myProfileData
    /// </summary>
    public partial class GetUserProfileResponseMyProfileData : MyProfileData
    {
        /// <summary>
        /// Initializes a new instance of the GetUserProfileResponseMyProfileData class.
        /// </summary>
        public GetUserProfileResponseMyProfileData()
        {
          // Parameterless path used by deserialization; all eleven profile fields are inherited
          // from MyProfileData.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileResponseMyProfileData class.
        /// </summary>
        public GetUserProfileResponseMyProfileData(string phoneNumber = default(string), bool? phoneNumberIsConfirmed = default(bool?), string firstName = default(string), string lastName = default(string), string nick = default(string), string pictureBase64 = default(string), string city = default(string), string postCode = default(string), string street = default(string), string sex = default(string), System.DateTime? birthDate = default(System.DateTime?))
            : base(phoneNumber, phoneNumberIsConfirmed, firstName, lastName, nick, pictureBase64, city, postCode, street, sex, birthDate)
        {
            // Argument order must match the MyProfileData constructor exactly, since most of its
            // parameters are strings and would be misassigned without a compile error.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}

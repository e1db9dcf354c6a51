namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SaveUserProfileRequestMyProfileData
    /// </summary>
    public partial class SaveUserProfileRequestMyProfileData : MyProfileData
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveUserProfileRequestMyProfileData class.
        /// </summary>
        public SaveUserProfileRequestMyProfileData() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveUserProfileRequestMyProfileData class.
        /// </summary>
        public SaveUserProfileRequestMyProfileData(string phoneNumber = default(string), bool? phoneNumberIsConfirmed = default(bool?), string firstName = default(string), string lastName = default(string), string nick = default(string), string pictureBase64 = default(string), string city = default(string), string postCode = default(string), string street = default(string), string sex = default(string), System.DateTime? birthDate = default(System.DateTime?))
            : base(phoneNumber, phoneNumberIsConfirmed, firstName, lastName, nick, pictureBase64, city, postCode, street, sex, birthDate)
        {
        }
    }
}

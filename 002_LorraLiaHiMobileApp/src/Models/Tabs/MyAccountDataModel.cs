/*
 * Account form data: optional birth date, nick, names, gender, post code, city, address, phone
 * with its confirmation flag, and a picture held as a string.
 */
using System;

namespace LorraLia.Hi.MobileApp.Models.Tabs
{
    public class MyAccountDataModel
    {
        public DateTime? Birthdate { get; set; }

        public string Nick { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Gender { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string Adress { get; set; }

        public string PhoneNumber { get; set; }

        public bool PhoneNumberIsConfirmed { get; set; }

        public string PictureBase64 { get; set; }
    }
}

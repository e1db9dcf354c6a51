/*
 * Card form input from a popup: label, number, holder names, expiry month and year, and the
 * verification code, all as strings.
 */
namespace LorraLia.Hi.MobileApp.Models.Popups
{
    public class AddCardPopupModel
    {
        public string Name { get; set; }

        public string CardNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CardValidToMonth { get; set; }

        public string CardValidToYear { get; set; }

        public string CvvCode { get; set; }

    }
}

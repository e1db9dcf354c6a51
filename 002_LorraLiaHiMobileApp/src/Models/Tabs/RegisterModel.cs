/*
 * Registration form input: phone, email, password and a confirmation copy of the password.
 */
namespace LorraLia.Hi.MobileApp.Models.Tabs
{
    public class RegisterModel
    {
        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string ConfirmPassword { get; set; }
    }
}

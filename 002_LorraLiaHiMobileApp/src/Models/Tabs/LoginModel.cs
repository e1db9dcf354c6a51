/*
 * Login form input: email or phone, password, and whether to remember the password.
 */
namespace LorraLia.Hi.MobileApp.Models.Tabs
{
    public class LoginModel
    {
        public string EmailOrPhone { get; set; }

        public string Password { get; set; }

        public bool RememberPassword { get; set; }

    }
}

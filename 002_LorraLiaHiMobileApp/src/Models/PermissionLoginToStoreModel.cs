/*
 * Holds a login identifier (email or phone) with its password.
 */
namespace LorraLia.Hi.MobileApp.Models
{
    public class PermissionLoginToStoreModel
    {
        public string EmailOrPhone { get; set; }

        public string Password { get; set; }
    }
}

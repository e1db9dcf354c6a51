/*
 * Pairs a user id with its token string.
 */
namespace LorraLia.Hi.MobileApp.Models
{
    public class UserIdentityToStore
    {
        public long UserId { get; set; }
        public string UserToken { get; set; }
    }
}

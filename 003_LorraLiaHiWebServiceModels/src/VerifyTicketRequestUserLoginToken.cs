/*
 * Login credentials for a verify-ticket request, reusing UserLoginToken's fields and its Validate
 * hook unchanged.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class VerifyTicketRequestUserLoginToken : UserLoginToken
    {
        public VerifyTicketRequestUserLoginToken()
        {
        }

        public VerifyTicketRequestUserLoginToken(long userId, string userToken = default, string languageKey = default)
            : base(userId, userToken, languageKey)
        {

        }

        /// <summary>
        /// Defers to UserLoginToken.Validate and adds no checks of its own, so rules placed in the
        /// base apply here too.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
        }
    }
}

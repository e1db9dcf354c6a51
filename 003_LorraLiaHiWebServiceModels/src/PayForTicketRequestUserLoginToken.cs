using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Login token for a ticket payment request, adding nothing to UserLoginToken except its
    /// distinct type.
    /// </summary>
    public class PayForTicketRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the PayForTicketRequestUserLoginToken
        /// class.
        /// </summary>
        public PayForTicketRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the PayForTicketRequestUserLoginToken
        /// class.
        /// </summary>
        public PayForTicketRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Delegating keeps all validation rules in UserLoginToken.
            base.Validate();
        }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Login token for a payout request, adding nothing to UserLoginToken except its distinct type.
    /// </summary>
    public class PayOutMoneyRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// PayOutMoneyRequestUserLoginToken class.
        /// </summary>
        public PayOutMoneyRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// PayOutMoneyRequestUserLoginToken class.
        /// </summary>
        public PayOutMoneyRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // All rules live in the base Validate.
            base.Validate();
        }
    }
}

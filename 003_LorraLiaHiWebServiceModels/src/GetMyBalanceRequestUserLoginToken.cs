using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyBalanceRequestUserLoginToken
    /// </summary>
    public partial class GetMyBalanceRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetMyBalanceRequestUserLoginToken
        /// class.
        /// </summary>
        public GetMyBalanceRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the GetMyBalanceRequestUserLoginToken
        /// class.
        /// </summary>
        public GetMyBalanceRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // All checks for this token live in the base UserLoginToken; this override adds none,
            // so any request rule has to be added there or here before base.Validate() returns.
            base.Validate();
        }
    }
}

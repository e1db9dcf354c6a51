using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyCardListRequestUserLoginToken
    /// </summary>
    public partial class GetMyCardListRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyCardListRequestUserLoginToken class.
        /// </summary>
        public GetMyCardListRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyCardListRequestUserLoginToken class.
        /// </summary>
        public GetMyCardListRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Validation is left wholly to UserLoginToken; this override only forwards to it.
            base.Validate();
        }
    }
}

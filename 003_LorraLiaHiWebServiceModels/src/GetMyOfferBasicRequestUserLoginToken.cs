using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferBasicRequestUserLoginToken
    /// </summary>
    public partial class GetMyOfferBasicRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferBasicRequestUserLoginToken class.
        /// </summary>
        public GetMyOfferBasicRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferBasicRequestUserLoginToken class.
        /// </summary>
        public GetMyOfferBasicRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Only the base UserLoginToken checks apply to this request token.
            base.Validate();
        }
    }
}

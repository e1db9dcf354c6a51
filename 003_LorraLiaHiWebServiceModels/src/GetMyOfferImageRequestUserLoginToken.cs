using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferImageRequestUserLoginToken
    /// </summary>
    public partial class GetMyOfferImageRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferImageRequestUserLoginToken class.
        /// </summary>
        public GetMyOfferImageRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferImageRequestUserLoginToken class.
        /// </summary>
        public GetMyOfferImageRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Validation is delegated entirely to UserLoginToken.
            base.Validate();
        }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferMapRequestUserLoginToken
    /// </summary>
    public partial class GetMyOfferMapRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferMapRequestUserLoginToken class.
        /// </summary>
        public GetMyOfferMapRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferMapRequestUserLoginToken class.
        /// </summary>
        public GetMyOfferMapRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // This override adds nothing beyond the base checks.
            base.Validate();
        }
    }
}

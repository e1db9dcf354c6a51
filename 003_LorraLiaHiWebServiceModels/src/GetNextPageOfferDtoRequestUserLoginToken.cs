using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageOfferDtoRequestUserLoginToken
    /// </summary>
    public partial class GetNextPageOfferDtoRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageOfferDtoRequestUserLoginToken class.
        /// </summary>
        public GetNextPageOfferDtoRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageOfferDtoRequestUserLoginToken class.
        /// </summary>
        public GetNextPageOfferDtoRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Forwards to the base UserLoginToken checks only.
            base.Validate();
        }
    }
}

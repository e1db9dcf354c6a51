using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferRequestUserLoginToken
    /// </summary>
    public partial class GetOfferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetOfferRequestUserLoginToken
        /// class.
        /// </summary>
        public GetOfferRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the GetOfferRequestUserLoginToken
        /// class.
        /// </summary>
        public GetOfferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Only the base UserLoginToken checks run for this token.
            base.Validate();
        }
    }
}

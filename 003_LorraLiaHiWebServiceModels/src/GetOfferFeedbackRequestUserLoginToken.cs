using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferFeedbackRequestUserLoginToken
    /// </summary>
    public partial class GetOfferFeedbackRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetOfferFeedbackRequestUserLoginToken class.
        /// </summary>
        public GetOfferFeedbackRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetOfferFeedbackRequestUserLoginToken class.
        /// </summary>
        public GetOfferFeedbackRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Adds no checks beyond UserLoginToken.
            base.Validate();
        }
    }
}

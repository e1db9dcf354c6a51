using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Login token for publishing an offer, adding nothing to UserLoginToken except its distinct
    /// type.
    /// </summary>
    public class PublishMyOfferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// PublishMyOfferRequestUserLoginToken class.
        /// </summary>
        public PublishMyOfferRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// PublishMyOfferRequestUserLoginToken class.
        /// </summary>
        public PublishMyOfferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // All checks are inherited from the base class.
            base.Validate();
        }
    }
}

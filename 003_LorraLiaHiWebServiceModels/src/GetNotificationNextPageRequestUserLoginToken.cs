using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNotificationNextPageRequestUserLoginToken
    /// </summary>
    public partial class GetNotificationNextPageRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageRequestUserLoginToken class.
        /// </summary>
        public GetNotificationNextPageRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageRequestUserLoginToken class.
        /// </summary>
        public GetNotificationNextPageRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Validation is left to the base UserLoginToken.
            base.Validate();
        }
    }
}

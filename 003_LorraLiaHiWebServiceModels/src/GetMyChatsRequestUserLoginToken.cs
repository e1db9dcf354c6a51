using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatsRequestUserLoginToken
    /// </summary>
    public partial class GetMyChatsRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatsRequestUserLoginToken class.
        /// </summary>
        public GetMyChatsRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatsRequestUserLoginToken class.
        /// </summary>
        public GetMyChatsRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Forwards to UserLoginToken.Validate with no extra rules of its own.
            base.Validate();
        }
    }
}

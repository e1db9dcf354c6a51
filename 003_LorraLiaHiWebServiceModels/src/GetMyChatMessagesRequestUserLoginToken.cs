using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatMessagesRequestUserLoginToken
    /// </summary>
    public partial class GetMyChatMessagesRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatMessagesRequestUserLoginToken class.
        /// </summary>
        public GetMyChatMessagesRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatMessagesRequestUserLoginToken class.
        /// </summary>
        public GetMyChatMessagesRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Nothing is added to the base checks; keep this call so the UserLoginToken rules
            // still run.
            base.Validate();
        }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageRequestUserLoginToken
    /// </summary>
    public partial class GetNextPageRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetNextPageRequestUserLoginToken
        /// class.
        /// </summary>
        public GetNextPageRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the GetNextPageRequestUserLoginToken
        /// class.
        /// </summary>
        public GetNextPageRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // No rules are added; the base Validate does all the checking.
            base.Validate();
        }
    }
}

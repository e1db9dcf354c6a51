using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextTicketsPageRequestUserLoginToken
    /// </summary>
    public partial class GetNextTicketsPageRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextTicketsPageRequestUserLoginToken class.
        /// </summary>
        public GetNextTicketsPageRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextTicketsPageRequestUserLoginToken class.
        /// </summary>
        public GetNextTicketsPageRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // This override only runs the UserLoginToken checks.
            base.Validate();
        }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyValidCardListRequestUserLoginToken
    /// </summary>
    public partial class GetMyValidCardListRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyValidCardListRequestUserLoginToken class.
        /// </summary>
        public GetMyValidCardListRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyValidCardListRequestUserLoginToken class.
        /// </summary>
        public GetMyValidCardListRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // Checks come only from UserLoginToken; this class adds none.
            base.Validate();
        }
    }
}

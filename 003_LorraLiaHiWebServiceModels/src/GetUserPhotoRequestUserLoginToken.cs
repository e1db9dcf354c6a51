/*
 * A UserLoginToken subtype used for photo requests that forwards every value to the base type.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetUserPhotoRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// A null source falls back to user id 0, an empty token and language key "pl-pl".
        /// Otherwise its three values are copied across.
        /// </summary>
        public GetUserPhotoRequestUserLoginToken(UserLoginToken userLoginToken)
            : base(userLoginToken == null ? 0 : userLoginToken.UserId, userLoginToken == null ? "" : userLoginToken.UserToken, userLoginToken == null ? "pl-pl" : userLoginToken.LanguageKey)
        {
            
        }

        public GetUserPhotoRequestUserLoginToken()
        {
        }

        public GetUserPhotoRequestUserLoginToken(long userId, string userToken = null, string languageKey = null)
            : base(userId, userToken, languageKey)
        {
        }

        /// <summary>
        /// Adds nothing beyond the base check.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
        }
    }
}

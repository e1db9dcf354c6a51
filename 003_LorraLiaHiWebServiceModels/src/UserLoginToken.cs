/*
 * Base login credentials: a user id, a token string and a language key, serialized under camelCase
 * JSON names. Validate is a virtual hook with an empty body that the request-specific subclasses
 * override and chain to.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class UserLoginToken
    {
        public UserLoginToken()
        {
        }

        public UserLoginToken(long userId, string userToken = default, string languageKey = default)
        {
            UserId = userId;
            UserToken = userToken;
            LanguageKey = languageKey;
        }

        /// <summary>
        /// UserId is a non-nullable long, unlike the DTO ids, so a JSON payload without "userId"
        /// deserializes as 0 rather than null.
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long UserId { get; set; }

        [JsonProperty(PropertyName = "userToken")]
        public string UserToken { get; set; }

        [JsonProperty(PropertyName = "languageKey")]
        public string LanguageKey { get; set; }

        /// <summary>
        /// Subclasses call base.Validate() first, so checks added here run for every derived token
        /// type.
        /// </summary>
        public virtual void Validate()
        {
        }
    }
}

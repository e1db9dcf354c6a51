namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetOtherAccountInfoRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetOtherAccountInfoRequestUserLoginToken class.
        /// </summary>
        public GetOtherAccountInfoRequestUserLoginToken()
        {
            // The default constructor leaves userId at 0, because the type is non-nullable long.
            // Only the other constructor makes the caller supply it.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the
        /// GetOtherAccountInfoRequestUserLoginToken class.
        /// </summary>
        public GetOtherAccountInfoRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // userId is the only required parameter; userToken and languageKey default to null.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        // Validate
        public override void Validate()
        {
            // Only the base rules of UserLoginToken apply; this subclass adds no checks of its
            // own.
            base.Validate();
        }
    }
}

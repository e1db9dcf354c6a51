namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetUserFeedbackRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetUserFeedbackRequestUserLoginToken class.
        /// </summary>
        public GetUserFeedbackRequestUserLoginToken()
        {
            // userId starts at 0 here because the long is non-nullable.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the
        /// GetUserFeedbackRequestUserLoginToken class.
        /// </summary>
        public GetUserFeedbackRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // userId is required; the token and language key are optional and default to null.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        // Validate
        public override void Validate()
        {
            // Only the base checks of UserLoginToken apply here.
            base.Validate();
        }
    }
}

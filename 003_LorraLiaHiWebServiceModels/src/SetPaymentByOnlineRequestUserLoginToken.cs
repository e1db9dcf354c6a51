namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SetPaymentByOnlineRequestUserLoginToken
    /// </summary>
    public partial class SetPaymentByOnlineRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetPaymentByOnlineRequestUserLoginToken class.
        /// </summary>
        public SetPaymentByOnlineRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetPaymentByOnlineRequestUserLoginToken class.
        /// </summary>
        public SetPaymentByOnlineRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Runs only the checks that UserLoginToken defines; this request type adds none of its
            // own. Any extra rule for online payment belongs after this call, so the shared token
            // checks still run first and throw before it.
            base.Validate();
        }
    }
}

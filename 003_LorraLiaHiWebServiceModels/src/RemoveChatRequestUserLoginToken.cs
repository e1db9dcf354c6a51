namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// RemoveChatRequestUserLoginToken
    /// </summary>
    public partial class RemoveChatRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the RemoveChatRequestUserLoginToken
        /// class.
        /// </summary>
        public RemoveChatRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the RemoveChatRequestUserLoginToken
        /// class.
        /// </summary>
        public RemoveChatRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // own. Any extra rule for removing a chat belongs after this call, so the shared token
            // checks still run first and throw before it.
            base.Validate();
        }
    }
}

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the authorize-ticket request. userId is required by the constructor, while
    /// the other fields are optional.
    /// </summary>
    public class AuthorizeTicketRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketRequestUserLoginToken
        /// class.
        /// </summary>
        public AuthorizeTicketRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketRequestUserLoginToken
        /// class.
        /// </summary>
        public AuthorizeTicketRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
        }
        /// <summary>
        /// Adds no checks of its own and only runs the base validation.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
        }
    }
}

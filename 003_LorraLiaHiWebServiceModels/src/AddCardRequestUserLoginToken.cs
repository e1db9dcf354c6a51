namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the add-card request. It has the same fields as UserLoginToken.
    /// </summary>
    public class AddCardRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the AddCardRequestUserLoginToken class.
        /// </summary>
        public AddCardRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddCardRequestUserLoginToken class.
        /// </summary>
        public AddCardRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
        }
        /// <summary>
        /// Adds no checks of its own; it runs only the base validation.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
        }
    }
}

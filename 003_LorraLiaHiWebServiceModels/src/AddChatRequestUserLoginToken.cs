namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the add-chat request. It has the same fields as UserLoginToken.
    /// </summary>
    public class AddChatRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the AddChatRequestUserLoginToken class.
        /// </summary>
        public AddChatRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatRequestUserLoginToken class.
        /// </summary>
        public AddChatRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the add-chat-by-user-id request. userId is non-nullable in the constructor,
    /// while the token and language key are optional.
    /// </summary>
    public class AddChatByUserIdRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdRequestUserLoginToken
        /// class.
        /// </summary>
        public AddChatByUserIdRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdRequestUserLoginToken
        /// class.
        /// </summary>
        public AddChatByUserIdRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
        }
        /// <summary>
        /// Adds no checks of its own and only runs the base validation. It must keep calling base,
        /// or the inherited checks are skipped.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
        }
    }
}

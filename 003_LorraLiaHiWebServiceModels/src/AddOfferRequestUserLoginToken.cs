namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the add-offer request. It has the same fields as UserLoginToken.
    /// </summary>
    public class AddOfferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the AddOfferRequestUserLoginToken class.
        /// </summary>
        public AddOfferRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferRequestUserLoginToken class.
        /// </summary>
        public AddOfferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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

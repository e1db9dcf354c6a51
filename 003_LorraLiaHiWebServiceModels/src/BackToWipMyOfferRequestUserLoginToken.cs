namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the BackToWipMyOffer request. It has the same fields as UserLoginToken.
    /// </summary>
    public class BackToWipMyOfferRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the BackToWipMyOfferRequestUserLoginToken
        /// class.
        /// </summary>
        public BackToWipMyOfferRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BackToWipMyOfferRequestUserLoginToken
        /// class.
        /// </summary>
        public BackToWipMyOfferRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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

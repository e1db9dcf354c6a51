namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Login token for the buy-ticket request. It has the same fields as UserLoginToken.
    /// </summary>
    public class BuyTicketRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the BuyTicketRequestUserLoginToken class.
        /// </summary>
        public BuyTicketRequestUserLoginToken()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BuyTicketRequestUserLoginToken class.
        /// </summary>
        public BuyTicketRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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

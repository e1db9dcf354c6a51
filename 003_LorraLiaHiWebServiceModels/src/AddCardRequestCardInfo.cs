namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Card payload for the add-card request. It adds no members to CardInfo, so its JSON is
    /// exactly the CardInfo JSON.
    /// </summary>
    public class AddCardRequestCardInfo : CardInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddCardRequestCardInfo class.
        /// </summary>
        public AddCardRequestCardInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddCardRequestCardInfo class.
        /// </summary>
        public AddCardRequestCardInfo(long? cardId = default(long?), string firstName = default(string), string lastName = default(string), string name = default(string), string cardNumber = default(string), int? cardValidYear = default(int?), int? cardValidMc = default(int?), string cardCvv = default(string), string status = default(string), bool? isEnabled = default(bool?))
            : base(cardId, firstName, lastName, name, cardNumber, cardValidYear, cardValidMc, cardCvv, status, isEnabled)
        {
        }
    }
}

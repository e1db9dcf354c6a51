namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// New-offer payload for the add-offer request. It adds no members to AddOfferDto.
    /// </summary>
    public class AddOfferRequestNewOffer : AddOfferDto
    {
        /// <summary>
        /// Initializes a new instance of the AddOfferRequestNewOffer class.
        /// </summary>
        public AddOfferRequestNewOffer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferRequestNewOffer class.
        /// </summary>
        public AddOfferRequestNewOffer(string name = default(string), int? offerTypeId = default(int?), double? price = default(double?))
            : base(name, offerTypeId, price)
        {
        }
    }
}

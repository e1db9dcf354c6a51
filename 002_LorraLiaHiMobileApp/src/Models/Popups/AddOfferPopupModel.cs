/*
 * Name and optional price entered for a new offer.
 */
namespace LorraLia.Hi.MobileApp.Models.Popups
{
    public class AddOfferPopupModel
    {
        public string Name { get; set; }

        public decimal? Price { get; set; }
    }
}

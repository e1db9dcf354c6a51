/*
 * Pairs an offer list DTO with an icon image held in a public field.
 */
using LorraLia.Hi.WebService.Models;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class OfferItemModel
    {
        public OfferListItemDto Item { get; set; }

        public ImageSource Icon;
    }
}

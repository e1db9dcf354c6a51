/*
 * Menu entry pairing a MenuPageType identifier with a title and an image.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class HomeMenuItem
    {
        public MenuPageType Id { get; set; }

        public string Title { get; set; }

        public ImageSource Image { get; set; }
    }
}

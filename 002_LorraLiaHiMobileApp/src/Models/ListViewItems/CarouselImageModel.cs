/*
 * Wraps one image source in a public field for a carousel.
 */
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;

namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class CarouselImageModel
    {
        public ImageSource ImageSource;
    }
}

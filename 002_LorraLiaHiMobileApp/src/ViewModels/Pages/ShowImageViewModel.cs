/*
 * ShowImageViewModel only stores the navigation and the image path its creator gives it, for the
 * page to bind to.
 */
namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    using Xamarin.Forms;

    public class ShowImageViewModel : BaseViewModel
    {
        public string ImagePath { get; set; }

        public ShowImageViewModel(INavigation navigation, string imagePath)
        {
            this.Navigation = navigation;
            this.ImagePath = imagePath;
        }
    }
}

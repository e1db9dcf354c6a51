/*
 * Shows a user's profile: the constructor gives the underline box, the rating and information
 * stacks and labels, the navigation and both sub-views to a view model that also becomes the
 * page's binding context. Each time the page appears, it refreshes the menu and, on iOS, pads the
 * page by the safe-area insets.
 */
using System.Collections.Generic;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZXing.Net.Mobile.Forms;

using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage: ContentPage
    {
        UserProfileViewModel _viewModel;   
        public UserProfilePage(long userId)
        {
            this.InitializeComponent();
            List<StackLayout> stacks = new List<StackLayout>() { RatingStackLayout, InformationStackLayout };
            List<Label> labels = new List<Label>() { RatingLabel, InformationLabel };
            this.BindingContext = _viewModel = new UserProfileViewModel(UnderLineBoxView, stacks, labels, userId, this.Navigation, InformationView, RatingView);
        }
        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // When the reported top inset is zero or less, a top padding of 20 is used
                // instead.
                if (safeInsets.Top <= 0d)
                {
                    safeInsets.Top = 20;
                }
                // The bottom inset is dropped, so only the top, left and right insets pad the
                // page.
                safeInsets.Bottom = 0d;
                Padding = safeInsets;
            }
        }
    }
}

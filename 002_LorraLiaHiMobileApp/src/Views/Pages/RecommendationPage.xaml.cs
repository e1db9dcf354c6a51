/*
 * Code-behind for a Xamarin.Forms page that binds to a new RecommendationViewModel and, on each
 * appearance on iOS, pads its content by the device's safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendationPage : ContentPage
    {
        RecommendationViewModel _viewModel;

        public RecommendationPage()
        {
            InitializeComponent ();

            BindingContext = _viewModel = new RecommendationViewModel();
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if(Device.RuntimePlatform == Device.iOS)
            {
                var thickness = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // A top inset of zero or less becomes 20, so content never starts at the screen's
                // top edge.
                if(thickness.Top <= 0)
                {
                    thickness.Top = 20;
                }
                // The bottom inset is dropped, so only the top and sides get padding.
                thickness.Bottom = 0;
                Padding = thickness;
            }
        }
    }
}

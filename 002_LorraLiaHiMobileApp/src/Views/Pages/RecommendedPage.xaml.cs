/*
 * Code-behind for a page that passes its stack layout and navigation to a view model used as the
 * binding context; each time it appears, it refreshes the menu and, on iOS only, pads the page by
 * the safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecommendedPage : ContentPage
    {
        private RecommendedViewModel _viewModel;
        public RecommendedPage()
        {
            InitializeComponent();
            BindingContext = _viewModel = new RecommendedViewModel(RecommendedToStackLayout, Navigation);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness padding = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // For example, insets of top 0 and bottom 34 give padding of top 20 and bottom 0.
                if(padding.Top <= 0)
                {
                    padding.Top = 20;
                }
                padding.Bottom = 0;
                Padding = padding;
            }
        }
    }
}

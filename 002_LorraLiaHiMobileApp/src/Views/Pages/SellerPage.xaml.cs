/*
 * Builds a SellerViewModel from the page's CardPicker, CardFrame and Navigation and binds it; each
 * time the page appears, it refreshes the menu and view model and, on iOS, pads the page by the
 * safe area.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SellerPage : ContentPage
    {
        SellerViewModel _viewModel;
        bool _menuLeftArrow = true;

        public SellerPage(bool menuLeftArrow = true)
        {
            InitializeComponent();
            _menuLeftArrow = menuLeftArrow;
            // InitializeComponent must run first so CardPicker and CardFrame exist when handed to
            // the view model.
            BindingContext = _viewModel = new SellerViewModel(CardPicker, CardFrame, Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Menu.OnAppearing(_menuLeftArrow);
            _viewModel.Init();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // A top inset of zero falls back to 20; the bottom inset is dropped to 0.
                if (safeInsets.Top <= 0)
                    safeInsets.Top = 20;
                safeInsets.Bottom = 0;
                Padding = safeInsets;
            }
        }
    }
}

/*
 * Shows one offer through an OfferViewModel that gets the page's user and image carousels, map
 * view and navigation. The view model is built either by the two-argument constructor or by Init
 * after the parameterless one. One of these must run before the page appears, because OnAppearing
 * calls into it.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferPage : ContentPage
    {
        private OfferViewModel _viewModel;

        public OfferPage(long offerId, long? userId)
        {
            InitializeComponent();
            BindingContext = _viewModel = new OfferViewModel(offerId, userId, UserCarousel, ImageCarousel, mapView, Navigation);
        }

        public OfferPage()
        {
            InitializeComponent();
        }

        public void Init(long offerId, long? userId)
        {
            BindingContext = _viewModel = new OfferViewModel(offerId, userId, UserCarousel, ImageCarousel, mapView, Navigation);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);
            _viewModel.InitMap();

            if (Device.RuntimePlatform == "iOS")
            {
                Xamarin.Forms.Thickness safeAreaInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.
                    SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // On iOS, a top inset of zero or less is replaced by a fixed 20, so content still
                // starts below the top edge.
                if (safeAreaInsets.Top <= 0)
                {
                    safeAreaInsets.Top = 20;
                }

                // The bottom inset is dropped, so the padding applies only to the top and sides.
                safeAreaInsets.Bottom = 0;
                Padding = safeAreaInsets;
            }
        }
    }
}

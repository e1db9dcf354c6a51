/*
 * Runs an offer editing screen with three tabs (data, images, map) that share one view model. The
 * constructor passes the tab layouts, labels and underline to that model, then initializes each
 * tab with the offer id. Each time the page appears, it refreshes the menu and map and, on iOS,
 * sets the padding from the safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Tabs;
using Rg.Plugins.Popup.Services;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferEditPage : ContentPage
    {
        OfferEditViewModel _viewModel;

        long _offerId;

        public OfferEditPage(long OfferId, string offerName)
        {
            InitializeComponent();
            var layouts = new List<StackLayout>() { DataStackLayout, ImagesStackLayout, MapStackLayout };
            var lables = new List<Label>() { DataLabel, ImagesLabel, MapLabel };
            // The view model is created before the Init calls because DataView and ImagesView
            // receive it as an argument.
            BindingContext = _viewModel = new OfferEditViewModel(UnderLineBoxView, layouts, lables, offerName, Navigation, DataView, ImagesView, MapView);

            _offerId = OfferId;

            DataView.Init(OfferId, _viewModel);
            ImagesView.Init(OfferId, _viewModel);
            MapView.Init(_offerId);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(showBackButton: true);
            MapView.InitMap();
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safearea = Xamarin.Forms.PlatformConfiguration.iOSSpecific
                                .Page.SafeAreaInsets(base.On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // When no top inset is reported, padding falls back to 20; the bottom inset is
                // dropped so content reaches the bottom edge.
                if (safearea.Top <= 0)
                {
                    safearea.Top = 20;
                }
                safearea.Bottom = 0;
                this.Padding = safearea;
            }
        }
    }
}

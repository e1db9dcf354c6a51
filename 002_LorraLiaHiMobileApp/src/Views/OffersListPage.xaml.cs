/*
 * Shows a list of offers. The constructor passes its named XAML controls and three check boxes to
 * a view model that drives the list and filters. Selecting an offer opens its detail page. Each
 * time the page appears it loads items if the list is empty, opens any pending offer, and
 * re-applies the type filter and iOS padding.
 */
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Pages;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace LorraLia.Hi.MobileApp.Views
{
    [DesignTimeVisible(false)]
    public partial class OffersListPage : ContentPage
    {
        OffersListViewModel _viewModel;

        public OffersListPage()
        {
            InitializeComponent();

            var checks = new List<CheckBoxView> { AutoAccept, OwnAlcohol, Adult };

            // The view model takes Navigation and the controls directly, so it must be built after
            // InitializeComponent creates them.
            BindingContext = _viewModel = new OffersListViewModel(
                Navigation,
                ItemsListView,
                OfferTypeFilterList,
                LogoHi,
                OptionsStackLayout,
                ListViewLayout,
                checks);
        }
        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            var item = args.SelectedItem as OfferItemViewModel;
            if (item == null)
                return;

            await Navigation.PushAsync(new OfferPage(item.Offer.Item.Id.Value, item.Offer.Item.UserId));

            // Manually deselect item.
            ItemsListView.SelectedItem = null;
        }



        protected override void OnAppearing()
        {
            base.OnAppearing();

            App.MainRoot.UpdateLocation();

            Menu.OnAppearing(false);

            // Loads only when the list is empty, so returning from an offer page keeps the
            // existing list.
            if (_viewModel.Items.Count == 0)
            {
                _viewModel.LoadItemsCommand.Execute(null);
            }

            if (App.OpenOffer != null)
            {
                Navigation.PushAsync(new OfferPage(App.OpenOffer.Value, null));
                // Cleared so the pending offer opens once, not on every later appearance.
                App.OpenOffer = null;
            }

            _viewModel.InitTypeOfferFilter(OfferTypeFilterList);

            if (Device.RuntimePlatform == Device.iOS)
            {
                var insets = On<iOS>().SafeAreaInsets();
                // With no top inset, 20 points are reserved for the status bar; the bottom inset
                // is dropped.
                if (insets.Top <= 0)
                    insets.Top = 20;

                insets.Bottom = 0;
                Padding = insets;
            }
        }
    }
}

/*
 * Shows notifications through a view model built over the page's list control, and on each
 * appearance refreshes location, loads items only when none are held, opens any pending offer
 * once, updates the menu and applies iOS safe-area padding.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.ViewModels;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Device = Xamarin.Forms.Device;

namespace LorraLia.Hi.MobileApp.Views
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsListPage : ContentPage
    {
        private NotificationsListViewModel _viewModel;
        private bool _menuLeftArrow = true;

        public NotificationsListPage(bool menuLeftArrow = true)
        {
            InitializeComponent();

            _menuLeftArrow = menuLeftArrow;

            BindingContext = _viewModel = new NotificationsListViewModel(Navigation, ItemsListView);
        }
        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            // Clearing the selection right away leaves no row highlighted, so the same row can be
            // tapped again.
            ItemsListView.SelectedItem = null;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.MainRoot.UpdateLocation();

            if(_viewModel.Items.Count == 0)
            {
                // Loading only when the list is empty keeps existing items when the user returns
                // to this page.
                _viewModel.LoadItemsCommand.Execute(null);
                _viewModel.IsBusy = false;
            }
            if (App.OpenOffer != null)
            {
                Navigation.PushAsync(new OfferPage(App.OpenOffer.Value, null));
                // Cleared after pushing so the offer opens once rather than on every later
                // appearance.
                App.OpenOffer = null;
            }
            
            Menu.OnAppearing(_menuLeftArrow);

            if (Device.RuntimePlatform == global::Xamarin.Forms.Device.iOS)
            {
                var insets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                if (insets.Top <= 0)
                {
                    // With no reported top inset, 20 is used instead; the bottom inset is always
                    // dropped.
                    insets.Top = 20;
                }
                insets.Bottom = 0;
                this.Padding = insets;
            }
        }
    }
}

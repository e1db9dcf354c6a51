/*
 * A Xamarin.Forms page that shows one offer: it binds to a view model built from the offer, its
 * ticket list and navigation, pads itself for the iOS safe area when shown, and opens a ticket
 * page for a tapped ticket.
 */
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using ListView = Xamarin.Forms.ListView;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageOfferPage : ContentPage
    {
        private ManageOfferViewModel _viewModel;

        public ManageOfferPage(OfferItemViewModel offerModel)
        {
            this.InitializeComponent();
            // InitializeComponent must run first so that OfferTicketsList exists when it is passed
            // to the view model.
            BindingContext = _viewModel = new ManageOfferViewModel(offerModel, OfferTicketsList, Navigation);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if (Device.RuntimePlatform == "iOS")
            {
                var safeAreaInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();

                if (safeAreaInsets.Top <= 0)
                {
                    // With no reported top inset, 20 is used instead.
                    safeAreaInsets.Top = 20;
                }

                safeAreaInsets.Bottom = 0;

                Padding = safeAreaInsets;
            }
        }

        public async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = ((ListView) sender).SelectedItem as TicketItemViewModel;

            // Clearing the selection below raises this handler again with no item, so it returns
            // here.
            if (item == null)
                return;

            // After the push, the selection is cleared so the same ticket can be tapped again.
            await Navigation.PushAsync(new TicketPage(item, true));

            ((ListView) sender).SelectedItem = null;
        }
    }
}

/*
 * Shows the user's tickets in a Xamarin.Forms page whose view model receives the list control and
 * navigation. A tapped row hands the ListView to the view model, and each appearance refreshes the
 * menu and location, loads items only when the list is empty, and sets iOS safe-area padding.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyTicketsPage : ContentPage
    {
        MyTicketsViewModel _viewModel;

        public MyTicketsPage()
        {
            InitializeComponent();
            // InitializeComponent must run first because it creates MyTicketsList, which the view
            // model needs.
            BindingContext = _viewModel = new MyTicketsViewModel(MyTicketsList, Navigation);
        }

        public void OnItemSelected(object sender, ItemTappedEventArgs e)
        {
            var t = (ListView)sender;
            // Passes the whole ListView rather than e.Item, so the view model works from the list
            // itself.
            _viewModel.OpenTicket(t);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Menu.OnAppearing(true);
            App.MainRoot.UpdateLocation();

            // Returning to the page keeps the existing items instead of reloading them.
            if (_viewModel.Items.Count == 0)
            {
                _viewModel.LoadItemsCommand.Execute(null);
                _viewModel.IsBusy = false;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safePadding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<iOS>());
                // When the top inset is zero, 20 units are used; the bottom inset is always
                // dropped.
                if (safePadding.Top <= 0)
                {
                    safePadding.Top = 20;
                }
                safePadding.Bottom = 0;
                this.Padding = safePadding;
            }

        }
    }
}

/*
 * Shows a user's ratings in a list, with a view model built on the list and navigation and then
 * loaded by user id; tapping an item opens its ticket page.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using LorraLia.Hi.MobileApp.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileRatingView : ContentView
    {
        private ProfileRatingViewModel _viewModel;

        public ProfileRatingView()
        {
            InitializeComponent();
            // The same view model instance serves as binding context and is kept so that Init can
            // reach it.
            BindingContext = _viewModel = new ProfileRatingViewModel(RatesList, Navigation);
        }
        public void Init(long userId)
        {
            _viewModel.Init(userId);
        }

        public async void OnItemSelected(object sender, ItemTappedEventArgs e)
        {
            var item = ((ListView)sender).SelectedItem as ViewModels.ListViewItems.TicketItemViewModel;
            // The tap is ignored when the selection is not a ticket item.
            if (item == null)
                return;

            // Selection is cleared only after the push completes, so the tapped row can be tapped
            // again later.
            await Navigation.PushAsync(new TicketPage(item, true));

            // Manually deselect item.
            ((ListView)sender).SelectedItem = null;
        }
    }
}

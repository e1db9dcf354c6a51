/*
 * Builds the favorites screen: the constructor gives its named list views, layouts, labels,
 * underline box and navigation to a FavoritesViewModel, which also becomes the binding context.
 * Tapping a user opens that user's profile page. On appearing, the page loads items only when the
 * view model's list is empty and, on iOS, pads for the safe area.
 */
using System.Collections.Generic;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Page = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;
using ListView = Xamarin.Forms.ListView;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoritesPage
    {
        private readonly FavoritesViewModel _viewModel;

        public FavoritesPage()
        {
            InitializeComponent();

            var stackLayouts = new List<StackLayout> {YourFollowersStackLayout, FollowersYouStackLayout};
            var labels = new List<Label> {YourFollowersLabel, FollowersYouLabel};
            
            // The view model is kept in a field so OnAppearing can check its Items and run its
            // load command.
            BindingContext = _viewModel = new FavoritesViewModel(FavoritesList, UsersFavoriteList, stackLayouts, labels,UnderLineBoxView, Navigation);
        }

        public async void OnItemSelected(object sender, ItemTappedEventArgs e)
        {
            // A selection that is not a UserBasicViewModel, or is already cleared, casts to null
            // and is ignored.
            var item = ((ListView) sender).SelectedItem as UserBasicViewModel;
            if (item == null)
                return;

            await Navigation.PushAsync(new UserProfilePage(item.Id));

            // Manually deselect item.
            ((ListView) sender).SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Menu.OnAppearing(true);
            App.MainRoot.UpdateLocation();
                
            // Items already shown are not reloaded on return, but an empty list is loaded again
            // each time.
            if (_viewModel.Items.Count == 0)
            {
                _viewModel.LoadItemsCommand.Execute(null);
                _viewModel.IsBusy = false;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInserts = On<iOS>().SafeAreaInsets();
                // For example, a reported top inset of 0 becomes 20, while the bottom inset is
                // always zeroed.
                if (safeInserts.Top <= 0)
                {
                    safeInserts.Top = 20;
                }
                safeInserts.Bottom = 0;
                Padding = safeInserts;
            }
        }
    }
}

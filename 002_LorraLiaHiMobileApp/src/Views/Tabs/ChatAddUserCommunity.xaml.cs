/*
 * Xamarin.Forms view that builds its view model from its own Navigation and list view, and loads
 * data only when a host calls OnAppearing.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatAddUserCommunity : ContentView
    {
        ChatAddUserCommunityViewModel _viewModel;
        public ChatAddUserCommunity()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates ItemsListView for the view model.
            BindingContext = _viewModel = new ChatAddUserCommunityViewModel(Navigation, ItemsListView);
        }

        public void OnAppearing()
        {
            _viewModel.Init();
        }
    }
}

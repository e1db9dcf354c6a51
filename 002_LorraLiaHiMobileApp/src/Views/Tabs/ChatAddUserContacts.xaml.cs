/*
 * Shows a contacts view bound to a view model that receives this view's navigation, and
 * initializes that view model when the owner calls OnAppearing.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatAddUserContacts : ContentView
    {
        private ChatAddUserContactViewModel _viewModel;

        public ChatAddUserContacts()
        {
            InitializeComponent();
            BindingContext = _viewModel = new ChatAddUserContactViewModel(Navigation);
        }

        public void OnAppearing()
        {
            // ContentView has no appearing event of its own, so the hosting page must call this.
            _viewModel.Init();
        }
    }
}

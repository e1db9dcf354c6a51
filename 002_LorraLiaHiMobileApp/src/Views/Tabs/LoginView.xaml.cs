/*
 * Builds the login tab's view and binds it to a view model created with the RememberMe element and
 * navigation.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginView : ContentView
    {
        LoginViewModel _viewModel;

        public LoginView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the named RememberMe element passed
            // here.
            BindingContext = _viewModel = new LoginViewModel(RememberMe, Navigation);
        }
    }
}

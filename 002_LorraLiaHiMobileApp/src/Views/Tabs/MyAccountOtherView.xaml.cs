/*
 * A XAML-built content view that creates its view model with the view's Navigation, binds it, and
 * passes appearing notifications on to it.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountOtherView : ContentView
    {
        MyAccountOtherViewModel _viewModel;

        public MyAccountOtherView()
        {
            InitializeComponent();

            // The same instance is kept in _viewModel so OnAppearing reaches the bound view model.
            BindingContext = _viewModel = new MyAccountOtherViewModel(Navigation);
        }

        /// <summary>
        /// ContentView has no appearing lifecycle of its own, so a host must call this.
        /// </summary>
        public void OnAppearing()
        {
            _viewModel.OnAppearing();
        }
    }
}

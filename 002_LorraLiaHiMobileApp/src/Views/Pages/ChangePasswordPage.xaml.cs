/*
 * Sets up the password-change page: the constructor binds a new ChangePasswordViewModel, and each
 * time the page appears it passes the stored flag to Menu.OnAppearing and, on iOS, pads the page
 * by the safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : ContentPage
    {
        public ChangePasswordViewModel _viewModel;

        private bool _menuLeftArrow = true;
        public ChangePasswordPage(bool menuLeftArrow = true)
        {
            InitializeComponent();
            _menuLeftArrow = menuLeftArrow;
            // The same instance is kept in _viewModel and used as the binding context.
            BindingContext = _viewModel = new ChangePasswordViewModel();
        }
        protected override void OnAppearing()
        {
            Menu.OnAppearing(_menuLeftArrow);
            if (Device.RuntimePlatform == "iOS")
            {
                var safeAreaInsets = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // If the reported top inset is zero or less, a fixed top padding of 20 is used
                // instead.
                if (safeAreaInsets.Top <= 0)
                {
                    safeAreaInsets.Top = 20;
                }
                // The bottom inset is cleared, so the page is padded only at the top and sides.
                safeAreaInsets.Bottom = 0;
                Padding = safeAreaInsets;
            }
        }
    }
}

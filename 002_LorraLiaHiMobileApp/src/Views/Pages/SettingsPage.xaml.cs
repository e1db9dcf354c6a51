/*
 * Shows a settings screen bound to a view model built from this page's navigation; each time it
 * appears it calls the menu's appearing hook and, on iOS, pads the content by the safe-area
 * insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        SettingsViewModel _viewModel;

        public SettingsPage()
        {
            InitializeComponent();

            BindingContext = _viewModel = new SettingsViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if (Device.RuntimePlatform == "iOS")
            {
                Thickness safeArea = On<iOS>().SafeAreaInsets();
                // A top inset of zero or less is replaced by 20, so content still starts 20 units
                // down.
                if (safeArea.Top <= 0)
                {
                    safeArea.Top = 20;
                }
                // Dropping the bottom inset lets content reach the screen's bottom edge while top
                // and side insets still apply.
                safeArea.Bottom = 0;
                Padding = safeArea;
            }
        }
    }
}

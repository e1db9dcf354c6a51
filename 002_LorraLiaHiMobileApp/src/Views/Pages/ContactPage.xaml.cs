/*
 * Xamarin.Forms page that binds a new ContactViewModel when built and, each time it appears, calls
 * Menu.OnAppearing and on iOS pads itself to the safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPage : ContentPage
    {
        private ContactViewModel _viewModel;

        public ContactPage()
        {
            InitializeComponent();
            BindingContext = _viewModel = new ContactViewModel();
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if (Device.RuntimePlatform == "iOS")
            {
                Thickness thickness = this.On<iOS>().SafeAreaInsets();

                // A zero or negative top inset falls back to 20, so content still clears the top
                // edge.
                if (thickness.Top <= 0)
                {
                    thickness.Top = 20;
                }

                // The bottom inset is dropped, so content runs to the bottom edge.
                thickness.Bottom = 0;

                Padding = thickness;
            }
        }
    }
}

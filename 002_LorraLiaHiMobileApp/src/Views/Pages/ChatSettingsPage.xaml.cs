/*
 * Binds the page to a chat settings view model. On every appearance it sets up the menu arrow,
 * reloads the chat settings and, on iOS, pads the page with the safe area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatSettingsPage : ContentPage
    {
        ChatSettingsViewModel _viewModel;
        bool _menuLeftArrow = true;

        public ChatSettingsPage(bool menuLeftArrow = true)
        {
            InitializeComponent();
            _menuLeftArrow = menuLeftArrow;
            BindingContext = _viewModel = new ChatSettingsViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            // The arrow choice given to the constructor is reapplied each time the page appears.
            Menu.OnAppearing(_menuLeftArrow);
            _viewModel.GetChatSettings();
            if (Device.RuntimePlatform == "iOS")
            {
                var safeAreaInsets = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // Uses 20 units when the reported top inset is zero or negative.
                if (safeAreaInsets.Top <= 0)
                {
                    safeAreaInsets.Top = 20;
                }
                // The bottom inset is cleared, so content reaches the bottom edge.
                safeAreaInsets.Bottom = 0;
                Padding = safeAreaInsets;
            }
        }
    }
}

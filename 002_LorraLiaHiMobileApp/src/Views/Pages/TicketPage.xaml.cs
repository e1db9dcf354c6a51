using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TicketPage : ContentPage
    {
        private TicketViewModel _viewModel;

        public TicketPage(TicketItemViewModel ticket, bool asHost)
        {
            InitializeComponent();
            BindingContext = _viewModel = new TicketViewModel(ticket, asHost, Navigation);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeAreaInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                if (safeAreaInsets.Top <= 0)
                    safeAreaInsets.Top = 20;
                safeAreaInsets.Bottom = 0;
                Padding = safeAreaInsets;
            }
        }
    }
}

/*
 * Ties a page to a view model built with the page's navigation. On each appearance it refreshes
 * the view model and menu, then on iOS pads the page by its safe-area insets.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserBalancePage : ContentPage
    {
        private UserBalanceViewModel _viewModel;
        public UserBalancePage()
        {
            InitializeComponent();
            // Kept in a field so OnAppearing can reach it.
            this.BindingContext = _viewModel = new UserBalanceViewModel(this.Navigation);
        }
        protected override void OnAppearing()
        {
            _viewModel.OnAppering();
            Menu.OnAppearing(true);
            #region iOS

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safe = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());

                // A top inset of zero or less becomes 20, and the bottom inset is dropped.
                if (safe.Top <= 0)
                    safe.Top = 20;
                safe.Bottom = 0;

                this.Padding = safe;
            }

            #endregion
        }
    }
}

/*
 * Payment tab view that hands its card list layout to a view model, has it refresh the cards when
 * asked to appear, and forwards both checkbox changes to its commands.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountPaymentView : ContentView
    {
        private MyAccountPaymentViewModel _viewModel;

        public MyAccountPaymentView()
        {
            InitializeComponent();

            // Runs after InitializeComponent so CardListStackLayout already exists when the view
            // model receives it.
            BindingContext = _viewModel = new MyAccountPaymentViewModel(this.CardListStackLayout);
        }

        public void OnAppearing()
        {
            _viewModel.RefreshCardList();
        }

        private void CheckBoxWallet_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // The new checked state in e is not passed on; the command receives null.
            _viewModel.SetWalletCommand.Execute(null);
        }

        private void CheckBoxFastPay_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            _viewModel.SetOnlinePaymentCommand.Execute(null);
        }
    }
}

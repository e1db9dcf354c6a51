/*
 * Popup page for entering an offer: the constructor builds an AddOfferPopupViewModel from the
 * offer-type picker and navigation, and the entry handlers copy each text change into it.
 */
using LorraLia.Hi.MobileApp.CustomControls;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddOfferPopupPage : PopupPage
    {
        AddOfferPopupViewModel _viewModel;
        public AddOfferPopupPage(INavigation navigation)
        {
            InitializeComponent();

            // One instance serves as both binding source and _viewModel, so handler writes reach
            // the bound view model.
            BindingContext = _viewModel = new AddOfferPopupViewModel(OfferTypePicker, navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void EntryNoLine_Focused(object sender, Xamarin.Forms.FocusEventArgs e)
        {
            var i = DependencyService.Get<Services.ICommonService>().KeyboardHeight.ToString();
        }

        private void EntryNoLineName_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            _viewModel.Name = e.NewTextValue;
        }

        private void EntryNoLinePrice_TextChanged(object sender, Xamarin.Forms.TextChangedEventArgs e)
        {
            // Price is passed on as raw text on each keystroke, not parsed here.
            _viewModel.Price = e.NewTextValue;
        }
    }
}

/*
 * Hosts an offer's images tab: the view creates its own view model as binding context, and the
 * owning page passes the offer id and its edit view model through Init.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferImagesView : ContentView
    {
        private OfferImagesViewModel _viewModel;

        public OfferImagesView()
        {
            InitializeComponent();

            // Keeping the binding context in a field lets Init reach the same view model instance
            // that the XAML bindings use.
            BindingContext = _viewModel = new OfferImagesViewModel();
        }

        public void Init(long offerId, OfferEditViewModel offerEditViewModel)
        {
            _viewModel.Init(offerId, offerEditViewModel);
        }
    }
}

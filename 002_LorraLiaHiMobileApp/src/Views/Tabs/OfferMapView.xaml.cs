/*
 * Code-behind for an offer's map tab that hands its pickers, map and navigation to a view model;
 * Init must run before Save or InitMap, which use the view model it creates.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferMapView : ContentView
    {
        private OfferMapViewModel _viewModel;

        public OfferMapView()
        {
            InitializeComponent();
        }

        public void Init(long offerId)
        {
            // Bindings and the methods below share this one view model, and each Init call
            // replaces it.
            BindingContext = _viewModel = new OfferMapViewModel(CityPicker, RegionPicker, mapView, Navigation);
            _viewModel.Init(offerId);
        }

        public void Save()
        {
            // Runs the save command with true as its parameter.
            _viewModel.SaveCommand.Execute(true);
        }
        
        public void InitMap()
        {
            _viewModel.InitMap();
        }
    }
}

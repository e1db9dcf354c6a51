/*
 * Builds a compiled XAML view whose bindings come from a view model given its list control and
 * navigation.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOffersWipView : ContentView
    {
        MyOffersWipViewModel _viewModel;

        public MyOffersWipView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates MyWipOffersList before it is passed
            // in.
            BindingContext = _viewModel = new MyOffersWipViewModel(MyWipOffersList, Navigation);
        }

        public async void OnItemSelected(object sender, ItemTappedEventArgs e)
        {

        }
    }
}

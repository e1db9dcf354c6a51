/*
 * Compiled XAML view that hands its named list and navigation to a view model, which also becomes
 * its binding context.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOffersPublicView : ContentView
    {
        MyOffersPublicViewModel _viewModel;
        public MyOffersPublicView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so MyPublicOffersList already exists when it is
            // passed in.
            BindingContext = _viewModel = new MyOffersPublicViewModel(MyPublicOffersList, this.Navigation);

        }

        public async void OnItemSelected(object sender, ItemTappedEventArgs e)
        {
        }

    }
}

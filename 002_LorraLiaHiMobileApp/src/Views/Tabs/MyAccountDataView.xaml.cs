/*
 * Code-behind for a tab view that loads its XAML layout, then binds to a view model given the
 * view's navigation and gender picker.
 */
using LorraLia.Hi.MobileApp.CustomControls;
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    /// <summary>
    /// Klasa która obsługuję widok danych konta.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountDataView : ContentView
    {
        private MyAccountDataViewModel _viewModel;
        public MyAccountDataView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the XAML layout is loaded before the picker is
            // passed on.
            BindingContext = _viewModel = new MyAccountDataViewModel(Navigation, GenderPicker);
        }
    }
}

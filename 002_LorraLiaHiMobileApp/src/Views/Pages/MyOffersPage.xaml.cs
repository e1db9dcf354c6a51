/*
 * Code-behind for a XAML page: the constructor gives the page's two stack layouts, their labels,
 * an underline box view and navigation to a view model, which becomes the binding context. On
 * appearing, the page refreshes the menu and location, and on iOS it pads the page for the safe
 * area.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using ListView = Xamarin.Forms.ListView;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOffersPage : ContentPage
    {
        MyOffersViewModel _viewModel { get; set; }

        public MyOffersPage()
        {
            InitializeComponent();
            // Layouts and labels are listed in the same order.
            var stackLayout = new List<StackLayout> { PublicStackLayout, WipStackLayout };
            var labels = new List<Label> { PublicLabel, WipLabel };
            _viewModel = new MyOffersViewModel(UnderLineBoxView, stackLayout, labels, Navigation);
            BindingContext = _viewModel;
        }

        public void OnItemSelected(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }
            ((ListView)sender).SelectedItem = null;
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);
            App.MainRoot.UpdateLocation();
            if (Device.RuntimePlatform == "iOS")
            {
                Thickness inset = On<iOS>().SafeAreaInsets();
                // A zero top inset falls back to 20, and the bottom inset is dropped, so only the
                // top and sides are padded.
                if (inset.Top <= 0)
                {
                    inset.Top = 20;
                }
                inset.Bottom = 0;
                Padding = inset;
            }
        }
    }
}

/*
 * Loads the ticket page's compiled XAML, then binds the page to a new TicketViewModel that
 * receives the page's Navigation and Menu.
 */
using LorraLia.Hi.MobileApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TicketPage : ContentPage
    {
        public TicketPage()
        {
            InitializeComponent();
            BindingContext = new TicketViewModel(Navigation, Menu);
        }
    }
}

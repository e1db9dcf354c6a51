/*
 * Creates the offer management page, whose layout comes from XAML compiled at build time.
 */
using LorraLia.Hi.MobileApp.Database;
using LorraLia.Hi.MobileApp.ViewModels.Offer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageOfferPage : ContentPage
    {
        public ManageOfferPage()
        {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}

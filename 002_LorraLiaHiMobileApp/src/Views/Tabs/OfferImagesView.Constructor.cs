/*
 * Creates a content view whose layout is loaded from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferImagesView : ContentView
    {
        public OfferImagesView()
        {
            // Must run before anything else here, since XAML-named elements stay null until it
            // loads.
            InitializeComponent();
        }
    }
}

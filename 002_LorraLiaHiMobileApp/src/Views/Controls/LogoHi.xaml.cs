/*
 * Code-behind for a Xamarin.Forms view whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogoHi : ContentView
    {
        public LogoHi()
        {
            // Loads the XAML-declared children; without this call the view stays empty.
            InitializeComponent();
        }
    }
}

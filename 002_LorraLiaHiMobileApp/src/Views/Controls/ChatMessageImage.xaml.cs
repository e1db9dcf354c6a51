/*
 * Builds a content view whose layout comes entirely from its compiled XAML, with no extra
 * code-behind logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatMessageImage : ContentView
    {
        public ChatMessageImage()
        {
            InitializeComponent();
        }
    }
}

/*
 * Builds the chat icon view and gives each instance its own new ChatIconViewModel as binding
 * context.
 */
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatIcon : ContentView
    {
        ChatIconViewModel chatIconViewModel;
        public ChatIcon()
        {
            InitializeComponent();

            chatIconViewModel = new ChatIconViewModel();
            // Assigned after InitializeComponent, so bindings declared in the XAML resolve against
            // this view model.
            this.BindingContext = chatIconViewModel;
        }
    }
}

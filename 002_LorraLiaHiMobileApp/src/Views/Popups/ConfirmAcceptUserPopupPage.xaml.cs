/*
 * Popup page whose binding context is a ConfirmAcceptUserViewModel made from the user and ticket
 * ids it receives, set after the XAML loads.
 */
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmAcceptUserPopupPage : PopupPage
    {
        public ConfirmAcceptUserPopupPage(long userId, long ticketId)
        {
            InitializeComponent();
            BindingContext = new ConfirmAcceptUserViewModel(userId, ticketId);
        }
    }
}

/*
 * Popup page that passes its three ids, old user, new user and ticket, in that same order into a
 * ConfirmTransferTicketViewModel used as its binding context.
 */
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmTransferTicketPopupPage : PopupPage
    {
        public ConfirmTransferTicketPopupPage(long oldUserId, long newUserId, long ticketId)
        {
            InitializeComponent();
            BindingContext = new ConfirmTransferTicketViewModel(oldUserId, newUserId, ticketId);
        }
    }
}

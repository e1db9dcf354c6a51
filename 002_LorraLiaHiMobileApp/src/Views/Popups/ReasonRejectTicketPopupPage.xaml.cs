/*
 * Popup page whose binding context is a ReasonRejectTicketViewModel built from the user and ticket
 * ids it receives, set after the XAML loads.
 */
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReasonRejectTicketPopupPage : PopupPage
    {
        public ReasonRejectTicketPopupPage(long userId, long ticketId)
        {
            InitializeComponent();
            BindingContext = new ReasonRejectTicketViewModel(userId, ticketId);
        }
    }
}

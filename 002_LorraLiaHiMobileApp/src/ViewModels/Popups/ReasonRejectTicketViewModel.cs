/*
 * Drives a popup that collects a reason for rejecting a ticket and then carries out the rejection.
 * Typing a reason updates Reason, which also refreshes CanBeRejected and RejectTextColor so the
 * reject button greys out while the text is blank. RejectCommand calls the ticket service,
 * messages the ticket's user through the chat manager, and shows a confirmation alert. It then
 * broadcasts messages so other screens close this popup and reload tickets.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class ReasonRejectTicketViewModel : BaseViewModel
    {
        private string _offerTitle;
        private long _userId;
        private string _reason;
        public string Reason
        {
            get
            {
                return _reason;
            }
            set
            {
                // The two dependent properties are computed from Reason, so they must be announced
                // here or the bound button would not update.
                SetProperty(ref _reason, value);
                OnPropertyChanged(nameof(CanBeRejected));
                OnPropertyChanged(nameof(RejectTextColor));
            }
        }
        public string RejectButtonText
        {
            get
            {
                return "Odrzuć";
            }
        }
        public string CancelButtonText
        {
            get
            {
                return "Anuluj";
            }
        }
        public string Message
        {
            get
            {
                return "Wprowadź informację o powodzie odrzucenia biletu:";
            }
        }
        public bool CanBeRejected
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Reason);
            }
        }
        public Color RejectTextColor
        {
            get
            {
                // Gray while the reason is null, empty or whitespace only; black once it has
                // visible text.
                if (!CanBeRejected) return GetColorFromResources("GrayColor");
                else return GetColorFromResources("BlackColor");
            }
        }

        public ICommand RejectCommand { get; protected set; }
        public ICommand CancelCommand { get; protected set; }
        /// <summary>
        /// ticketId is not stored but captured by the RejectCommand closure; userId is kept to
        /// address the chat message.
        /// </summary>
        public ReasonRejectTicketViewModel(long userId, long ticketId)
        {
            _userId = userId;

            RejectCommand = new Command(async () =>
            {
                // Checks the command itself as well, so a blank reason never reaches the service.
                if (string.IsNullOrWhiteSpace(_reason)) return;

                // Sends the rejection with false and the typed Reason; CheckResponse then decides
                // from ErrorInfo whether to continue, and a false result stops before any message
                // or alert.
                var response = await App.MainRoot.HiClient.AuthorizeTicket(App.MainRoot.CurrentUser, ticketId, false, Reason, App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) return;

                _offerTitle = response.OfferTitle;

                // Tells the ticket owner through a chat command message, naming the offer title
                // returned by the service and the reason.
                await App.MainRoot.ChatManager.SendCommandMessage(_userId, "TicketIsNotAccepted", $"Twój bilet na \"{_offerTitle}\" został odrzucony z powodu: {Reason}");

                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Odrzucono bilet.")));

                // Either button on the alert (OK or Cancel) closes every open popup, this one
                // included, then removes the subscription so a later PopupResponse is not handled
                // twice.
                MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                {
                    await PopupNavigation.Instance.PopAllAsync();
                    MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                });
                // Notifies listeners that the rejection finished and that ticket lists should be
                // reloaded.
                MessagingCenter.Send(this, "PopupReasonRejectTicket");
                MessagingCenter.Send(this, "RefreshTickets");
            });

            CancelCommand = new Command(() =>
            {
                // Closes only this popup without rejecting anything.
                _ = PopupNavigation.Instance.PopAsync();
            });


        }
    }
}

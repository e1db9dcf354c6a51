/*
 * Asks the current holder whether to hand a ticket to another user, showing that user's name and
 * ratings, which load in the background. DecisionCommand either finishes the transfer with the
 * service or declines. In both cases it tells the new user over chat with a ConfirmTransferTicket
 * message carrying "true" or "false". The closePopup flag decides whether the finally block still
 * has to close this popup.
 */
using System;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using Xamarin.Essentials;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;

namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class ConfirmTransferTicketViewModel : BaseViewModel
    {
        private UserBasicViewModel _userBasicViewModel;

        public ImageSource Icon { get { return _userBasicViewModel?.UserImage; } }
        public string Name { get { return _userBasicViewModel?.Name; } }
        public string YesButtonText { get; } = "TAK";
        public string NoButtonText { get; } = "NIE";
        public int PositiveRates { get { return _userBasicViewModel?.PositiveRate ?? 0; } }
        public int NegativeRates { get { return _userBasicViewModel?.NegativeRate ?? 0; } }
        public ICommand DecisionCommand { get; protected set; }

        /// <summary>
        /// newUserId drives both the profile that is shown and the chat recipient of the decision.
        /// </summary>
        public ConfirmTransferTicketViewModel(long oldUserId, long newUserId, long ticketId)
        {
            _userBasicViewModel = new UserBasicViewModel();
            _userBasicViewModel.Id = newUserId;
            Title = "Czy chcesz przekazać bilet?";

            getUserData();

            DecisionCommand = new Command<string>(async (dec) =>
            {
                // Cleared only on the offline path, because a second pop there would remove the
                // alert that was just shown.
                bool closePopup = true;
                try
                {
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        await PopupNavigation.Instance.PopAsync();
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                        closePopup = false;
                        return;
                    }

                    if (dec == "true")
                    {
                        // The new user hears "true" only when the service has handed the ticket over.
                        var finish = await App.MainRoot.HiClient.FinishTransfer(App.MainRoot.CurrentUser, ticketId, newUserId, App.MainRoot.DeviceStruct);

                        // Any non-null ErrorInfo sends "false". If finish is null, this line
                        // throws, and the popup still closes in finally.
                        App.MainRoot.ChatManager.SendCommandMessage(newUserId, "ConfirmTransferTicket", finish.ErrorInfo == null ? "true" : "false");
                    }
                    else
                    {
                        App.MainRoot.ChatManager.SendCommandMessage(newUserId, "ConfirmTransferTicket", "false");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Closes this popup on every path, including after an exception; the offline
                    // path has already closed it and leaves the alert shown.
                    if (closePopup)
                        await PopupNavigation.Instance.PopAsync();
                }
            });
        }

        /// <summary>
        /// Same loading as in the accept popup: it fills the profile, then raises PropertyChanged
        /// for Name and the two rates; Icon gets no notice.
        /// </summary>
        private async void getUserData()
        {
            var response = await App.MainRoot.HiClient.GetUserBasicData(App.MainRoot.CurrentUser, _userBasicViewModel.Id, App.MainRoot.DeviceStruct);
            if (await App.MainRoot.CheckResponse(response.ErrorInfo, null))
            {
                _userBasicViewModel.BirthDate = response.User.BirthDate;
                _userBasicViewModel.FirstName = response.User.FirstName;
                _userBasicViewModel.LastName = response.User.LastName;
                _userBasicViewModel.PositiveRate = response.User.PositiveRate ?? 0;
                _userBasicViewModel.NegativeRate = response.User.NegativeRate ?? 0;

                OnPropertyChanged(nameof(PositiveRates));
                OnPropertyChanged(nameof(NegativeRates));
                OnPropertyChanged(nameof(Name));
            }
        }
    }
}

/*
 * Asks whether to accept a user's ticket. The constructor starts loading the user's name and
 * ratings, and DecisionCommand receives the button's string argument. The value "true" authorizes
 * the ticket with the service, notifies users over chat and shows the outcome; any other value
 * opens the popup for a rejection reason. After showing a result, the command subscribes to
 * PopupResponse so that the next answer from a PopupViewModel closes every popup and removes the
 * subscription.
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
    public class ConfirmAcceptUserViewModel : BaseViewModel
    {
        private UserBasicViewModel _userBasicViewModel;

        /// <summary>
        /// getUserData raises no change notice for Icon, unlike Name and the rates.
        /// </summary>
        public ImageSource Icon { get { return _userBasicViewModel?.UserImage; } }
        public string Name { get { return _userBasicViewModel?.Name; } }
        public string YesButtonText { get; } = "TAK";
        public string NoButtonText { get; } = "NIE";
        /// <summary>
        /// Both rates show 0 until the user data arrives, or when the service sent no value.
        /// </summary>
        public int PositiveRates { get { return _userBasicViewModel?.PositiveRate ?? 0; } }
        public int NegativeRates { get { return _userBasicViewModel?.NegativeRate ?? 0; } }
        public ICommand DecisionCommand { get; protected set; }

        public ConfirmAcceptUserViewModel(long userId, long ticketId)
        {
            _userBasicViewModel = new UserBasicViewModel();
            _userBasicViewModel.Id = userId;
            Title = "Czy akceptujesz użytkownika?";

            // This call is not awaited, so the constructor returns at once and the bindings update
            // when the data lands.
            getUserData();

            DecisionCommand = new Command<string>(async (dec) =>
            {
                try
                {
                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        // When offline, this popup is closed first and the alert takes its place.
                        await PopupNavigation.Instance.PopAsync();
                        await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                        return;
                    }

                    // Only the exact string "true" accepts; any other argument, including null,
                    // goes to the reject-reason popup.
                    if (dec == "true")
                    {
                        var response = await App.MainRoot.HiClient.AuthorizeTicket(App.MainRoot.CurrentUser, ticketId, true, null, App.MainRoot.DeviceStruct);
                        // After a failed check this popup stays open, and the subscription closes
                        // all popups when the next PopupResponse arrives.
                        if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
                        {
                            MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                            {
                                await PopupNavigation.Instance.PopAllAsync();
                                MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                            });
                            return;
                        }
                        // A null IsCorrect counts as false, so the payment-problem path runs.
                        if (response.IsCorrect ?? false)
                        {
                            App.MainRoot.ChatManager.SendCommandMessage(userId, "TicketIsAccepted", response.OfferTitle);
                            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Zaakceptowałeś bilet.", null, true)));
                            MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                            {
                                await PopupNavigation.Instance.PopAllAsync();
                                MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                            });
                        }
                        else
                        {
                            // The buyer is told separately only when it is a known user other than
                            // userId; userId is always told below.
                            if (userId != response.BuyUserId)
                            {
                                if (response.BuyUserId != null)
                                    App.MainRoot.ChatManager.SendCommandMessage(response.BuyUserId.Value, "PaymentProblem", "Płatność się nie udała.");
                            }
                            App.MainRoot.ChatManager.SendCommandMessage(userId, "PaymentProblem", "Płatność się nie udała.");

                            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Zaakceptowałeś bilet ale nie udało się pobrać za niego opłaty. "
                                + Environment.NewLine + "Poczekaj aż zostanie opłacony i spróbuj ponownie go zeskanować.", null, true)));
                            MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                            {
                                await PopupNavigation.Instance.PopAllAsync();
                                MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                            });
                        }
                    }
                    else
                        await PopupNavigation.Instance.PushAsync(new ReasonRejectTicketPopupPage(userId, ticketId));
                }
                catch (Exception)
                {
                    throw;
                }
            });
        }

        /// <summary>
        /// Copies the returned profile into the UserBasicViewModel and raises change notices for
        /// the derived properties. When the check fails, nothing changes.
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

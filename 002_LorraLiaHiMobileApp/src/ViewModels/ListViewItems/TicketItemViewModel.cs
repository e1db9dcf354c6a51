/*
 * Presents one ticket in a list and drives the offer owner's accept or reject decision on it. The
 * constructor keeps the TicketItemModel and navigation, creates two UserBasicViewModels (ticket
 * user and offer owner) and starts GetUserData for each, which fills names and re-announces Name
 * and NickWithAge. Display text, colours and visibility flags are derived from the model's state
 * id and rating flags. DecisionCommand with true calls AuthorizeTicket, updates the state, sends
 * chat command messages and broadcasts refresh messages; with false it subscribes for the reject
 * popup's reply, then opens that popup.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using System;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Models;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.WebService;
using LorraLia.Hi.MobileApp.Utils;
using static LorraLia.Hi.MobileApp.Utils.Enums;
using TicketStateEnum = LorraLia.Hi.MobileApp.Utils.Enums.TicketState;

namespace LorraLia.Hi.MobileApp.ViewModels.ListViewItems
{
    public class TicketItemViewModel : BaseViewModel
    {
        TicketItemModel _model;
        /// <summary>
        /// Static, so it is shared by all ticket items: it remembers the last item that opened the
        /// reject popup so that item's subscription can be dropped before another item subscribes,
        /// leaving at most one item listening for the reject reply.
        /// </summary>
        private static TicketItemViewModel _rejectSubscriber;

        public UserBasicViewModel UserViewModel { get; set; }
        public UserBasicViewModel OfferOwnerViewModel { get; set; }

        public long TicketId { get => _model.TicketId; }
        public long OfferId { get => _model.OfferId; }
        public long UserId { get => _model.UserId; }
        public long BuyUserId { get => _model.BuyUserId; }
        public long OfferOwnerId { get => _model.OfferOwnerId; }
        /// <summary>
        /// The setter announces the change, but DecisionCommand writes _model.TicketStateId
        /// directly and then raises the dependent property names by hand.
        /// </summary>
        public int TicketStateId { get => _model.TicketStateId; set => SetProperty(ref _model.TicketStateId, value); }
        public bool? IsSelectedUser { get => _model.IsSelectedUser; }
        public int PositiveRates { get => _model.UserPositiveRate; }
        public int NegativeRates { get => _model.UserNegativeRate; }
        /// <summary>
        /// For example a model price of 50 displays as "50 PLN".
        /// </summary>
        public string Price { get => $"{_model.Price} PLN"; }
        public string CityName { get => _model.CityName; }
        public string RegionName { get => _model.RegionName; }
        /// <summary>
        /// Joins city and region with ", " only when both are non-blank: city "A" and region "B"
        /// give "A, B", only "B" gives "B", and both blank give an empty string.
        /// </summary>
        public string Location
        {
            get
            {
                string str = "";

                if (!string.IsNullOrWhiteSpace(CityName))
                {
                    str = CityName;
                }

                if (!string.IsNullOrWhiteSpace(CityName) && !string.IsNullOrWhiteSpace(RegionName))
                {
                    str = $"{str}, ";
                }

                if (!string.IsNullOrWhiteSpace(RegionName))
                {
                    str = $"{str}{RegionName}";
                }

                return str;
            }
        }
        public string Street { get => _model.Street; }
        public string Description { get => _model.Description; }
        /// <summary>
        /// Reads from UserViewModel, which stays empty until GetUserData for the ticket user
        /// completes.
        /// </summary>
        public string Name { get => UserViewModel.Name; }
        /// <summary>
        /// Combines the nick with the result of Tools.GetAge on the birth date; both fields are
        /// unset until GetUserData fills them.
        /// </summary>
        public string NickWithAge { get => $"{UserViewModel.Nick}, {Tools.GetAge(UserViewModel.BirthDate)}"; }

        public string RateDescriptionByGuest { get => _model.RateDescriptionByGuest; }

        public bool IsRatedByGuest { get => _model.IsRatedByGuest; }
        public bool IsNotRatedByGuest { get => !IsRatedByGuest; }
        public bool IsRatedByHost { get => _model.IsRatedByHost; }
        public bool IsAnsweredByHost { get => _model.IsAnsweredByHost; }

        public bool IsFinished { get => _model.IsFinished; }
        public bool IsNotFinished { get => !IsFinished; }

        public DateTime StartStamp { get => _model.OfferStartStamp; }
        public DateTime RateStampByGuest { get => _model.RateStampByGuest; }

        public DateTime? UsedStamp { get => _model.UsedStamp; }
        public bool UsedStampIsVisible { get => _model.UsedStamp.HasValue; }

        public Color ButtonColor
        {
            get
            {
                // Pink when the host has not rated yet, or when the guest's rating and the host's
                // answer disagree (rated but unanswered, or the reverse); gray only when the host
                // has rated and the two flags match.
                if (IsRatedByHost == false || IsRatedByGuest != IsAnsweredByHost)
                    return GetColorFromResources("PinkColor");
                else
                    return GetColorFromResources("GrayColor");
            }
        }

        public ImageSource Icon { get => UserViewModel.UserImage; }

        /// <summary>
        /// Anything other than exactly true in RateByGuest shows the unlike icon.
        /// </summary>
        public ImageSource GuestRateIcon { get => _model.RateByGuest == true ? "like_icon.png" : "unlike_icon.png"; }

        /// <summary>
        /// Same condition as IsPending: the accept and reject buttons show only while the ticket
        /// waits for acceptance.
        /// </summary>
        public bool DecisionButtonIsVisible { get => _model.TicketStateId == (int)TicketStateEnum.WaitingForAccept; }

        public bool IsAccepted { get => _model.TicketStateId == (int)TicketStateEnum.Accepted; }
        public bool IsPending { get => _model.TicketStateId == (int)TicketStateEnum.WaitingForAccept; }
        public bool IsRejected { get => _model.TicketStateId == (int)TicketStateEnum.Rejected; }

        public string RejectReason { get => _model.RejectReason; }

        public string AcceptButtonText { get => "akceptuj"; }
        public string RejectButtonText { get => "odrzuć"; }

        /// <summary>
        /// Checks run in order and the first match wins. With the host rated and the guest both
        /// rated and answered, the second check gives its text; the only combination reaching the
        /// last line is an answer recorded without a guest rating.
        /// </summary>
        public string ButtonTextForAnswer
        {
            get
            {
                if (IsRatedByGuest == true && IsAnsweredByHost == false)
                    return "odpowiedz";
                if (IsRatedByHost == true && IsRatedByGuest == IsAnsweredByHost)
                    return "oceniłeś";
                if (IsRatedByHost == false && IsRatedByGuest == IsAnsweredByHost)
                    return "oceń";

                return "wystąpił błąd";
            }
        }

        public string TicketState
        {
            get
            {
                // WaitingForAccept and DuringTransfer share one label; any other id, including
                // values outside the enum, falls to the default text.
                switch ((TicketStateEnum)_model.TicketStateId)
                {
                    case TicketStateEnum.Accepted:
                        return "Zaakceptowany";
                    case TicketStateEnum.Rejected:
                        return "Odrzucony";
                    case TicketStateEnum.WaitingForPayment:
                        return "Czeka na płatność";
                    case TicketStateEnum.WaitingForAccept:
                    case TicketStateEnum.DuringTransfer:
                        return "Oczekuje na ustalenie właściciela";
                    default:
                        return "Oczekuje";
                }
            }
        }

        public ICommand DecisionCommand { get; protected set; }
        public ICommand UserProfileCommand { get; protected set; }

        public TicketItemViewModel(TicketItemModel model, Xamarin.Forms.INavigation navigation)
        {
            _model = model;
            Navigation = navigation;

            UserViewModel = new UserBasicViewModel(model.UserId);
            OfferOwnerViewModel = new UserBasicViewModel(model.OfferOwnerId);

            // Title is later sent as the payload of the acceptance chat message.
            Title = model.Title;

            // Both calls are async void and not awaited, so the two requests run concurrently and
            // may complete in either order.
            GetUserData(model.UserId, UserViewModel);
            GetUserData(model.OfferOwnerId, OfferOwnerViewModel);

            DecisionCommand = new Command<bool>(async dec =>
            {
                try
                {
                    if (IsBusy)
                        return;

                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                        return;
                    }

                    IsBusy = true;

                    // dec comes from the command parameter: true accepts, false starts the
                    // rejection flow.
                    if (dec)
                    {
                        // Passes true and a default value for the fourth argument together with
                        // the current user and device data.
                        var resp = await App.MainRoot.HiClient.AuthorizeTicket(App.MainRoot.CurrentUser, TicketId, true, default, App.MainRoot.DeviceStruct);

                        // State changes, chat messages and refresh broadcasts happen only when
                        // CheckResponse returns true; otherwise the ticket is left as it was.
                        if (await App.MainRoot.CheckResponse(resp.ErrorInfo))
                        {
                            // A true IsCorrect marks the ticket accepted and notifies the ticket
                            // user; anything else moves it to WaitingForPayment, and whether
                            // resp.Link is blank chooses between the failure and the
                            // pending-payment path.
                            if (resp.IsCorrect.Value)
                            {
                                _model.TicketStateId = (int)TicketStateEnum.Accepted;
                                App.MainRoot.ChatManager.SendCommandMessage(UserId, "TicketIsAccepted", Title);
                                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Zaakceptowałeś bilet.", "", true)));
                            }
                            else
                            {
                                _model.TicketStateId = (int)TicketStateEnum.WaitingForPayment;

                                if (string.IsNullOrWhiteSpace(resp.Link))
                                {
                                    // Skips the separate buyer message when the buyer is the
                                    // ticket user, so that user receives the failure message once,
                                    // not twice.
                                    if (model.UserId != model.BuyUserId)
                                        App.MainRoot.ChatManager.SendCommandMessage(model.BuyUserId, "PaymentProblem", "Płatność się nie udała.");
                                    App.MainRoot.ChatManager.SendCommandMessage(model.UserId, "PaymentProblem", "Płatność się nie udała.");
                                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Płatność się nie udała.", "")));
                                }
                                else
                                {
                                    // Only the buyer receives the payment link.
                                    App.MainRoot.ChatManager.SendCommandMessage(model.BuyUserId, "PaymentLink", resp.Link);
                                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Płatność jest w trakcie realizacji. Wróć tu za kilka minut.", "")));
                                }
                            }

                            // Raised by hand because the state was written to the model field,
                            // bypassing the TicketStateId setter.
                            OnPropertyChanged("DecisionButtonIsVisible");
                            OnPropertyChanged("TicketState");
                            // Broadcasts to any MessagingCenter subscribers of these messages,
                            // with this item as sender.
                            MessagingCenter.Send(this, "RefreshTickets");
                            MessagingCenter.Send(this, "RefreshPublicOffer");
                        }

                    }
                    else
                    {
                        // Removes the subscription of whichever item opened the popup before, so
                        // an earlier item does not also react to this rejection's reply.
                        if (_rejectSubscriber != null)
                            MessagingCenter.Unsubscribe<ReasonRejectTicketViewModel>(_rejectSubscriber, "PopupReasonRejectTicket");
                        _rejectSubscriber = this;
                        // The handler ignores the sender's content: the first
                        // "PopupReasonRejectTicket" message from any ReasonRejectTicketViewModel
                        // marks this ticket rejected, and the finally block unsubscribes so later
                        // messages no longer affect it.
                        MessagingCenter.Subscribe<ReasonRejectTicketViewModel>(this, "PopupReasonRejectTicket", async (sender) =>
                        {
                            try
                            {
                                _model.TicketStateId = (int)TicketStateEnum.Rejected;

                                OnPropertyChanged("DecisionButtonIsVisible");
                                OnPropertyChanged("TicketState");
                            }
                            catch (Exception exc)
                            {
                                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(exc.Message)));
                            }
                            finally
                            {
                                MessagingCenter.Unsubscribe<ReasonRejectTicketViewModel>(this, "PopupReasonRejectTicket");
                            }
                        });

                        // The subscription is registered before the popup is pushed, so the
                        // handler already exists when the popup sends its reply.
                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new ReasonRejectTicketPopupPage(UserId, TicketId));
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // On the reject path this runs as soon as the popup has been pushed, not when
                    // the reason is submitted.
                    IsBusy = false;
                }
            });

            // Opens the profile of the ticket's user, not the offer owner.
            UserProfileCommand = new Command(async () =>
            {
                await Navigation.PushAsync(new UserProfilePage(UserId));
            });
        }

        /// <summary>
        /// Fills whichever view model is passed in; each call raises Name and NickWithAge on this
        /// item, and those two read only UserViewModel.
        /// </summary>
        private async void GetUserData(long userId, UserBasicViewModel userViewModel)
        {
            var resp = await App.MainRoot.HiClient.GetUserBasicData(App.MainRoot.CurrentUser, userId, App.MainRoot.DeviceStruct);

            if (await App.MainRoot.CheckResponse(resp.ErrorInfo))
            {
                // Each UserBasicViewModel setter goes through SetProperty, so that view model
                // announces its own changes.
                userViewModel.BirthDate = resp.User.BirthDate;
                userViewModel.FirstName = resp.User.FirstName;
                userViewModel.LastName = resp.User.LastName;
                userViewModel.Nick = resp.User.Nick;

                OnPropertyChanged("Name");
                OnPropertyChanged("NickWithAge");
            }
        }
    }
}

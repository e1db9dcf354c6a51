/*
 * Backs the ticket detail page for one ticket, seen either by the offer's host or by a guest as
 * chosen by the asHost flag. The constructor copies the list item's fields into a page model,
 * starts an unawaited load of both feedback comments, and wires commands that call the web client
 * for transfer, feedback, answers, self-assignment and payment. Most display properties are
 * derived from the host flag and the two cached comments, swapping which comment counts as yours
 * and which is about you, so after changes RefreshView re-announces them. ChangeTitle keeps the
 * page model and the shared list item on the same ticket state.
 */
using System;
using System.Timers;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using static LorraLia.Hi.MobileApp.Utils.Enums;
using ChatManager = LorraLia.Hi.MobileApp.Root.ChatManager;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    /// <summary>
    /// Holds two cached comments, _offerOwnerComment written by the offer owner and _userComment
    /// written by the ticket's user; which one counts as "yours" depends on _asHost.
    /// </summary>
    public class TicketViewModel : BaseViewModel
    {
        /// <summary>
        /// Page model filled once in the constructor; RateDescription and AnswerToRate bind by
        /// reference straight to its fields.
        /// </summary>
        Models.Pages.TicketModel _model;

        /// <summary>
        /// Both stay null until GetTicketComments returns them or the user sends feedback, so every
        /// comment-based property has to handle null.
        /// </summary>
        private RateDto _offerOwnerComment = null;
        private RateDto _userComment = null;

        /// <summary>
        /// Fixed for the page's lifetime; it decides the direction of every rating and answer sent
        /// from here.
        /// </summary>
        private bool _asHost;
        private long _offerOwnerId;

        /// <summary>
        /// Null until a thumb is chosen; SendFeedbackCommand refuses to send while it is null.
        /// </summary>
        private bool? _rate;
        /// <summary>
        /// Countdown fraction set by the transfer timer, going from 1 down to 0; 0 means no
        /// countdown is running.
        /// </summary>
        private double _progressTime;

        #region Properties

        public TicketItemViewModel Ticket { get; set; }

        public long TicketId { get => _model.TicketId; }
        public long OfferId { get => _model.OfferId; }
        public long UserId { get => _model.UserId; }
        public long BuyUserId { get => _model.BuyUserId; }

        public string OfferName { get => _model.OfferName; }

        public DateTime StartStamp { get => _model.StartStamp; }

        public string Price { get => _model.Price; }
        /// <summary>
        /// Joins city and region with a comma and a space, e.g. city "X" and region "Y" give "X,
        /// Y".
        /// </summary>
        public string Location { get => _model.CityName + ", " + _model.RegionName; }

        public string Street { get => _model.Street; }

        public string Description { get => _model.Description; }

        public bool AsHost
        {
            get
            {
                return _asHost;
            }
        }

        public bool AsNotHost
        {
            get
            {
                return !_asHost;
            }
        }

        public string RateDescription
        {
            get { return _model.RateDescription; }
            set
            {
                // Writes straight into the model field, so the text typed on the page is what
                // SendFeedbackCommand sends.
                SetProperty(ref _model.RateDescription, value);
            }
        
        }

        public string AnswerToRate
        {
            get { return _model.AnswerToRate; }
            set
            {
                // Writes straight into the model field, so the text typed on the page is what
                // SendAnswerCommand sends and stores.
                SetProperty(ref _model.AnswerToRate, value);
            }

        }

        public bool? Rate
        {
            get { return _rate; }
            set
            {
                // Both thumb icons are derived from _rate, so both are re-announced after it
                // changes.
                SetProperty(ref _rate, value);
                OnPropertyChanged(nameof(PositiveRate));
                OnPropertyChanged(nameof(NegativeRate));
            }

        }

        public ImageSource PositiveRate
        {
            get
            {

                // true shows the active like icon; false or null shows the gray one.
                return _rate != null && _rate.Value != false
                    ? "like_icon.png"
                    : "gray_like_icon.png";
            }
        }


        public ImageSource NegativeRate
        {
            get
            {

                // false shows the active unlike icon; true or null shows the gray one, so at most
                // one thumb is active at a time.
                return _rate != null && _rate.Value != true
                    ? "unlike_icon.png"
                    : "gray_unlike_icon.png";
            }
        }

        /// <summary>
        /// Ticket id and user id joined by a hyphen, e.g. ticket 42 held by user 7 gives "42-7".
        /// </summary>
        public string QrValue { get => $"{TicketId}-{UserId}"; }

        public double ProgressTime
        {
            get { return _progressTime; }
            set { 
                // IsProgressTime, ProgressTimeStop and UserCanBeSelected all read the countdown,
                // so each timer tick re-announces them.
                SetProperty(ref _progressTime, value);
                OnPropertyChanged(nameof(IsProgressTime));
                OnPropertyChanged(nameof(ProgressTimeStop));
                OnPropertyChanged(nameof(UserCanBeSelected));
            }
        }

        public bool IsProgressTime
        {
            get
            {
                return ProgressTime > 0;
            }
        }


        public bool ProgressTimeStop
        {
            get
            {
                // True only when no countdown runs and the ticket's user is the signed-in user.
                return !IsProgressTime && _model.UserId == App.MainRoot.CurrentUser.UserId;
            }
        }

        public bool UserIsNotSelected
        {
            get
            {
                // A host is never treated as unselected; for a guest a missing flag counts as not
                // selected, otherwise the flag is inverted.
                if (AsNotHost) {
                    return _model.IsSelectedUser == null
                          ? true
                          : !_model.IsSelectedUser.Value;
                }
                else {
                    return false;
                }   
            }
        } 

        public bool UserCanBeSelected
        {
            get
            {
                // Because the flag must also be non-null, this is true only for a guest whose flag
                // is explicitly false while no transfer countdown runs.
                return UserIsNotSelected
                       && _model.IsSelectedUser != null
                       && !IsProgressTime;
            }
        }


        public bool IsWaitingForPayment
        {
            get
            {
                // Reads the state from the shared list item, which ChangeTitle updates together
                // with the model.
                return Ticket.TicketStateId == (int) Enums.TicketState.WaitingForPayment 
                    && AsNotHost;
            }
        }


        public bool IsRated { 
            get
            {
                // A host's own comment is the offer owner's; a guest's own comment is the user's.
                return AsHost
                    ? _offerOwnerComment != null
                    : _userComment != null;
            }
        }

        public bool IsNotRated { 
            get
            {
                return !IsRated;
            }
        }

        public string TitleYourFeedbackLabelText
        {
            get
            {
                return "Twoja opinia";
            }
        }

        public string YourFeedbackLabelText
        {
            get
            {
                // Text of your own comment, or null when you have not rated yet.
                return AsHost
                    ? _offerOwnerComment?.Description
                    : _userComment?.Description;

            }
        }

        public ImageSource YourRate
        {
            get
            {
                // Icon of your own comment's thumb, or an empty source when there is none; once a
                // comment exists its PositiveRate is read as non-null.
                if (AsHost) {
                    return _offerOwnerComment is null
                        ? ""
                        : _offerOwnerComment.PositiveRate.Value
                            ? "like_icon.png"
                            : "unlike_icon.png";

                }
                else {

                    return _userComment is null
                        ? ""
                        : _userComment.PositiveRate.Value
                            ? "like_icon.png"
                            : "unlike_icon.png";
                }
            }
            
        }

        public ImageSource RateAboutYou
        {
            get
            {

                // Mirror of YourRate for the comment the other side wrote about you.
                if (AsHost) {
                    return _userComment is null
                        ? ""
                        : _userComment.PositiveRate.Value
                            ? "like_icon.png"
                            : "unlike_icon.png";
                }
                else {

                    return _offerOwnerComment is null
                        ? ""
                        : _offerOwnerComment.PositiveRate.Value
                            ? "like_icon.png"
                            : "unlike_icon.png";
                }
            }
        }

        public string Answer
        {
            get
            {
                // The answer stored on your own comment, that is the other side's reply to you.
                return AsHost
                    ? _offerOwnerComment?.Answer
                    : _userComment?.Answer;
            }
        }

        public string TransferTextButton
        {
            get
            {
                return "Przekaż komuś";
            }
        }

        public string ForMeTextButton
        {
            get
            {
                return "Dla mnie";
            }
        }

        public string SendFeedbackTextButton
        {
            get
            {
                return "Wyslij opinię";
            }
        }

        public bool AnswerIsVisible
        {
            get
            {
                return !String.IsNullOrWhiteSpace(Answer);
            }
        }

        public string AnswerLabelText
        {
            get
            {
                return "Odpowiedź:";
            }
        }

        public string TryToPayForTicket
        {
            get
            {
                return "Opłać bilet";
            }
        }




        public string TitleFeedbackAboutYouLabelText
        {
            get
            {
                return "Opinia o tobie";
            }
        }

        public bool FeedbackAboutYouIsVisible
        {
            get
            {
                // Visible when the other side's comment exists: the owner's for a guest, the
                // user's for a host.
                return !AsHost
                        ? _offerOwnerComment != null
                        : _userComment != null;
            }
        }


        public string FeedbackAboutYouLabelText
        {
            get
            {
                return !AsHost
                        ? _offerOwnerComment?.Description
                        : _userComment?.Description;
            }
        }

        public string YourAnswerLabelText
        {
            get
            {
                return "Twoja odpowiedź:";
            }
        }


        public string SendAnswerTextButton
        {
            get
            {
                return "Wyslij odpowiedź";
            }
        }

        public string YourAnswerToRate {
            get
            {
                // The reply you wrote to the other side's comment; SendAnswerCommand sets it
                // locally after a successful send.
                return AsHost
                    ? _userComment?.Answer
                    : _offerOwnerComment?.Answer;
            }
        }


        public bool YourAnswerIsVisible
        {
            get
            {
                // Checks the same comment as YourAnswerToRate; YourAnswerIsNotVisible is its
                // inverse.
                return !AsHost
                        ? !String.IsNullOrWhiteSpace(_offerOwnerComment?.Answer)
                        : !String.IsNullOrWhiteSpace(_userComment?.Answer);
            }
        }




        public bool YourAnswerIsNotVisible
        {
            get
            {
                return !YourAnswerIsVisible;
            }
        }
        

        #endregion Properties

        #region Commands

        public ICommand TransferTicketCommand { get; protected set; }

        public ICommand PositiveRateCommand { get; protected set; }

        public ICommand NegativeRateCommand { get; protected set; }

        public ICommand SendFeedbackCommand { get; protected set; }

        public ICommand SendAnswerCommand { get; protected set; }

        public ICommand ForMeTicketCommand { get; protected set; }

        public ICommand PayForTicketCommand { get; protected set; }

        #endregion Commands

        public TicketViewModel(TicketItemViewModel ticket, 
                               bool asHost,
                               INavigation navigation)
        {
            // Fixed prefix plus the name of the ticket's current state, rebuilt the same way by
            // ChangeTitle.
            Title = "Bilet: " + Enums.GetTicketStateName((Enums.TicketState) ticket.TicketStateId);

            Navigation = navigation;

            _asHost = asHost;
            // Kept separately because the owner id is not in the page model but is needed to
            // address ratings and to load comments.
            _offerOwnerId = ticket.OfferOwnerId;

            // The item is kept by reference, so state changes made here show up wherever the same
            // item is displayed.
            Ticket = ticket;

            _model = new Models.Pages.TicketModel();

            _model.TicketId = ticket.TicketId;
            _model.OfferId = ticket.OfferId;
            _model.UserId = ticket.UserId;
            _model.BuyUserId = ticket.BuyUserId;

            _model.TicketStateId = ticket.TicketStateId;
            _model.IsSelectedUser = ticket.IsSelectedUser;

            _model.OfferName = ticket.Title;

            _model.StartStamp = ticket.StartStamp;

            _model.Price = ticket.Price;

            _model.CityName = ticket.CityName;
            _model.RegionName = ticket.RegionName;
            _model.Street = ticket.Street;

            _model.Description = ticket.Description;

            _model.IsRated = ticket.IsRatedByGuest;
            _model.IsRated = ticket.IsRatedByHost;



            // Runs without being awaited; the constructor finishes with both comments still null
            // and the view refreshes once they arrive.
            GetTicketComments();

            TransferTicketCommand = new Command(async () =>
            {
                DefaultResponse response =
                await App.MainRoot.HiClient.StartTransfer(
                    App.MainRoot.CurrentUser,
                    TicketId,
                    App.MainRoot.DeviceStruct);

                // On an error response no countdown starts.
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) return;

                // Counts 300 steps of 100 ms, about 30 seconds: ProgressTime goes 1.0, 299/300 and
                // so on, and halfway timer 150 gives 0.5; on the 301st tick it reaches 0, timer
                // becomes -1 and the callback returns false to stop.
                var timer = 300.0;

                Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
                {
                    ProgressTime = timer / 300.0;
                    
                    timer--;
                    return timer >= 0;
                });

                return;

            });

            PositiveRateCommand = new Command(() =>
            {
                Rate = true;
                return;
            });

            NegativeRateCommand = new Command(() =>
            {
                Rate = false;
                return;
            });

            SendFeedbackCommand = new Command(async () =>
            {
                DefaultResponse response;

                // Checked before the busy guard, so the prompt to choose a thumb appears even
                // while another request is running.
                if(Rate is null)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(
                                    new PopupModel("Musisz wybrać łapkę w górę lub dół.")), true);

                    return;
                }

                // Prevents a second tap from sending a duplicate request; each exit after this
                // point sets IsBusy back to false.
                if (IsBusy) return;

                IsBusy = true;

                // As host the rated user is the ticket's user and the rater is the offer owner; as
                // guest the roles swap. NegativeRate is the inverse of Rate, which is non-null
                // here.
                RateDto rate = new RateDto()
                {
                    OfferTicketId = TicketId,
                    OfferId = OfferId,
                    
                    RatedUserId= _asHost
                        ? UserId
                        : _offerOwnerId,

                    RatingUserId = _asHost
                        ? _offerOwnerId
                        : UserId,

                    NegativeRate = Rate != null
                        ? !Rate.Value
                        : (bool?)null,
                    
                    PositiveRate = Rate,

                    IsDeleted = false,

                    Description = RateDescription,

                    RateAsHost = _asHost

                };

                response = await App.MainRoot.HiClient.SendFeedback(
                                    App.MainRoot.CurrentUser,
                                    rate,
                                    App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) 
                { 
                    IsBusy = false;
                    return;
                }

                // The rated user is notified through a chat command message only after the server
                // accepts the feedback.
                await App.MainRoot.ChatManager.SendCommandMessage(rate.RatedUserId.Value, "NewNotification");
                    
                // The sent rate becomes your own cached comment, so IsRated turns true without
                // reloading comments from the server.
                if (AsHost)
                {
                    _offerOwnerComment = rate;
                }
                else
                {
                    _userComment = rate;
                }

                RefreshView();
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Dzięki za udzielenie komentarza :)",
                                                   "",
                                                  true)), true);
                IsBusy = false;
                return;

            });

            SendAnswerCommand = new Command(async () =>
            {
                if (IsBusy) return;

                IsBusy = true;

                // A host answers the guest's comment and a guest answers the owner's, the opposite
                // of the comment counted as yours.
                long commentId = asHost
                    ? _userComment.RateId.Value
                    : _offerOwnerComment.RateId.Value;
                
                DefaultResponse response =
                await App.MainRoot.HiClient.SendAnswerToFeedback(
                    App.MainRoot.CurrentUser,
                    commentId,
                    AnswerToRate,
                    App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) 
                {
                    IsBusy = false;
                    return; 
                }

                // Notifies the author of the answered comment through a chat command message.
                await App.MainRoot.ChatManager.SendCommandMessage(asHost ? _userComment.RatingUserId.Value : _offerOwnerComment.RatingUserId.Value, "NewNotification");


                // The answer is stored on the cached comment so YourAnswerToRate and
                // YourAnswerIsVisible change on the following RefreshView.
                if (AsHost)
                {
                    _userComment.Answer = AnswerToRate;
                }
                else
                {
                    _offerOwnerComment.Answer = AnswerToRate;
                }


                RefreshView();
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Dzięki za udzielenie odpowiedzi :)",
                                                   "",
                                                  true)), true);
                IsBusy = false;
                return;


            });

            ForMeTicketCommand = new Command(async () =>
            {
                if (IsBusy) return;

                IsBusy = true;

                DefaultResponse response =
                await App.MainRoot.HiClient.SetTicketForMe(
                    App.MainRoot.CurrentUser,
                    TicketId,
                    App.MainRoot.DeviceStruct);

                // A confirmation text is passed along with the error info; on failure IsBusy is
                // reset before returning.
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo, "Bilet został poprawnie do Ciebie przypisany :)" +
                                                                          Environment.NewLine +
                                                                          Environment.NewLine +
                                                                          "Teraz trzeba tylko zaczekać aż gospodarz Cię zaakceptuje.")) 
                {
                    IsBusy = false;
                    return; 
                }

                ChangeTitle(Enums.TicketState.WaitingForAccept);
                // Marks the guest as selected, which makes UserIsNotSelected and UserCanBeSelected
                // false after RefreshView.
                _model.IsSelectedUser = true;
                
                // Lets pages subscribed to this message reload their ticket lists.
                MessagingCenter.Send(this, "RefreshMyTicketList");

                RefreshView();
                IsBusy = false;
                return;


            });

            PayForTicketCommand = new Command(async () =>
            {
                if (IsBusy) return;

                IsBusy = true;

                PayForTicketResponse response =
                await App.MainRoot.HiClient.PayForTicket(
                    App.MainRoot.CurrentUser,
                    TicketId,
                    App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo, response.Description)) 
                { 
                    IsBusy = false;
                    return;
                } 

                // Three outcomes: a completed payment sets the ticket to accepted, a response with
                // no link leaves it waiting for payment, and a link is sent to the buying user
                // through a chat command message while a popup says the payment is in progress.
                if(response.IsCorrect.Value) {

                    ChangeTitle(Enums.TicketState.Accepted);
                    // IsWaitingForPayment is not among the properties RefreshView raises, so it is
                    // announced here.
                    OnPropertyChanged(nameof(IsWaitingForPayment));
                }
                else if(String.IsNullOrWhiteSpace(response.Link))
                {
                    ChangeTitle(Enums.TicketState.WaitingForPayment);
                }
                else
                {
                    App.MainRoot.ChatManager.SendCommandMessage(_model.BuyUserId, "PaymentLink", response.Link);

                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Płatność jest w trakcie realizacji. Wróć tu za kilka minut.")), true);

                }

                MessagingCenter.Send(this, "RefreshMyTicketList");

                RefreshView();
                IsBusy = false;
                return;


            });


            // Ticket state changes pushed by the chat manager update the title and state only
            // for a ticket of the offer they name: an acceptance carries the offer's title, a
            // rejection a message that quotes it.
            MessagingCenter.Subscribe<ChatManager, string>(this, "RejectOffer", (obj, message) =>
            {
                // Looks for the offer name wrapped in double quotes anywhere in the message; a
                // null message never matches.
                if (message?.Contains($"\"{_model.OfferName}\"") == true)
                    ChangeTitle(Enums.TicketState.Rejected);
                return;
            });

            MessagingCenter.Subscribe<ChatManager, string>(this, "AcceptOffer", (obj, offerTitle) =>
            {
                // Needs an exact, case-sensitive match with the offer title.
                if (offerTitle == _model.OfferName)
                    ChangeTitle(Enums.TicketState.Accepted);

                return;
            });

        }




       

        /// <summary>
        /// Updates both the model and the shared list item so IsWaitingForPayment and other
        /// bindings see the new state, then rebuilds the title and refreshes.
        /// </summary>
        private void ChangeTitle(TicketState state)
        {
            _model.TicketStateId = (int) state;
            Ticket.TicketStateId = (int) state;
            Title = "Bilet: " + Enums.GetTicketStateName(state);
            RefreshView();
        }

        /// <summary>
        /// Declared async void, so the constructor cannot observe its outcome; on an error response
        /// both comments stay null.
        /// </summary>
        private async void GetTicketComments()
        {
            GetTicketFeedbackResponse response =
                await App.MainRoot.HiClient.GetTicketFeedback(
                    App.MainRoot.CurrentUser,
                    _model.TicketId,
                    _offerOwnerId,
                    _model.UserId,
                    App.MainRoot.DeviceStruct);

            if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) return;

            _offerOwnerComment = response.OfferOwnerComment;
            _userComment = response.UserComment;

            // Skips the refresh when neither comment exists, since that null state is already what
            // the view shows.
            if(_offerOwnerComment != null || _userComment != null)
            {
                RefreshView();
            }

        }

        /// <summary>
        /// Raises change notifications for the properties derived from the comments, the title and
        /// the selection flag; call it after changing any of them.
        /// </summary>
        private void RefreshView()
        {
            OnPropertyChanged(nameof(RateAboutYou));
            OnPropertyChanged(nameof(IsRated));
            OnPropertyChanged(nameof(IsNotRated));
            OnPropertyChanged(nameof(Answer));
            OnPropertyChanged(nameof(AnswerIsVisible));
            OnPropertyChanged(nameof(FeedbackAboutYouIsVisible));
            OnPropertyChanged(nameof(FeedbackAboutYouLabelText));
            OnPropertyChanged(nameof(YourAnswerToRate));
            OnPropertyChanged(nameof(YourAnswerIsVisible));
            OnPropertyChanged(nameof(YourAnswerIsNotVisible));
            OnPropertyChanged(nameof(YourRate));
            OnPropertyChanged(nameof(YourFeedbackLabelText));
            OnPropertyChanged(nameof(Title));
            OnPropertyChanged(nameof(UserIsNotSelected));
            OnPropertyChanged(nameof(UserCanBeSelected));

        }

    }
}

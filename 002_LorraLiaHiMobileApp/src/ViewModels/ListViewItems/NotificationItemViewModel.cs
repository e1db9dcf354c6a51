/*
 * Turns one NotificationListItemDto into bindable text fragments and two navigation commands. The
 * message is split on '%' into segments, and the sender and offer pieces are chosen by
 * notification type. The type is fixed once in the constructor, and the text getters and
 * OpenOtherPageCommand switch on it. For comment notifications, OpenOtherPageCommand fetches the
 * ticket from the server, copies it into a TicketItemModel and opens a TicketPage. For new offers
 * it opens an OfferPage.
 */
using LorraLia.Hi.MobileApp.Utils;
using static LorraLia.Hi.MobileApp.Utils.Enums;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Models;
using NotificationTypes = LorraLia.Hi.MobileApp.Utils.Enums.NotificationTypes;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.ListViewItems
{
    public class NotificationItemViewModel : BaseViewModel
    {
        public NotificationListItemDto Notification { get; set; }

        private NotificationTypes _notificationType;

        public ICommand UserProfileCommand { get; private set; }
        public ICommand OpenOtherPageCommand { get; private set; }

        /// <summary>
        /// Segment 0 of the '%'-split message, e.g. "Hello %x% world" gives "Hello ". Segment 1 is
        /// never read; TextPart2 supplies the sender text in its place.
        /// </summary>
        public string TextPart1 => Notification.Message.Split('%')[0];
        public string TextPart2
        {
            get
            {
                switch (_notificationType)
                {
                    case NotificationTypes.NewComment:
                    case NotificationTypes.AnswerToComment:
                        return "";
                    default:
                        // The sender's nick, then the age from Tools.GetAge, then a trailing space
                        // that separates it from the next fragment.
                        return $"{Notification.SenderUserNick} {Tools.GetAge(Notification.SenderUserBirthDate)} ";
                }
            }
        }
        /// <summary>
        /// Segment 2 if there is one. "A%B" has only two segments and yields "", while "A%B%C"
        /// yields "C". The message is split again on each read.
        /// </summary>
        public string TextPart3 => Notification.Message.Split('%').Length < 3 ? "" : Notification.Message.Split('%')[2];
        /// <summary>
        /// Text after the sender: the offer name for offer notifications, the fixed word
        /// "komentarz" for comment notifications, and empty for any other type.
        /// </summary>
        public string TextPart4
        {
            get
            {
                switch (_notificationType)
                {
                    case NotificationTypes.NewOffer:
                    case NotificationTypes.YourTicketHasBeenCanceledByHost:
                        {
                            return Notification.OfferName;
                        }
                    case NotificationTypes.NewComment:
                    case NotificationTypes.AnswerToComment:
                        {
                            return "komentarz";
                        }
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Reading .Value requires CreateStamp to be set; a null stamp throws
        /// InvalidOperationException here.
        /// </summary>
        public string DaysAgo => Tools.GetDaysAgo(Notification.CreateStamp.Value);
        /// <summary>
        /// A notification with no VisitStamp has not been opened yet, so it counts as new.
        /// </summary>
        public bool FirstTime => Notification.VisitStamp == null;
        public bool NotFirstTime => !FirstTime ;
        public NotificationItemViewModel(NotificationListItemDto item, INavigation navigation)
        {
            Notification = item;
            Navigation = navigation;

            // The numeric type id is cast straight to the enum. An id with no matching member
            // still casts and falls into the default branches of every switch.
            _notificationType = (NotificationTypes)Notification.NotificationTypeId;

            UserProfileCommand = new Command(() =>
            {
                // The page push is not awaited. The cast to long throws if SenderUserId is null.
                Navigation.PushAsync(new UserProfilePage((long)Notification.SenderUserId));
            });

            // Dispatches on the notification type. NewOffer opens the offer, the two comment types
            // open the ticket, and every other type does nothing.
            OpenOtherPageCommand = new Command(async () =>
            {
                switch (_notificationType)
                {
                    case NotificationTypes.NewOffer:
                        var offerPage = new OfferPage((long)Notification.OfferId, Notification.SenderUserId);
                        await Navigation.PushAsync(offerPage);
                        break;
                    case NotificationTypes.NewComment:
                    case NotificationTypes.AnswerToComment:
                        // The ticket is fetched fresh because the notification carries only its
                        // TicketId.
                        GetTicketResponse getTicketResponse = await App.MainRoot.HiClient.GetTicket(App.MainRoot.CurrentUser, (long)Notification.TicketId, App.MainRoot.DeviceStruct);
                        // When CheckResponse reports a failed response, no page is opened.
                        if (!await App.MainRoot.CheckResponse(getTicketResponse.ErrorInfo))
                        {

                            return;
                        }

                        // Nullable ticket fields are flattened for the list model: numbers become
                        // 0, flags become false, and missing stamps become DateTime.MinValue via
                        // new DateTime(). Text fields are copied as they are, nulls included.
                        var ticketViewModel = new TicketItemViewModel(new Models.ListViewItems.TicketItemModel
                        {
                            TicketId = getTicketResponse.Ticket.Id ?? 0,
                            UserId = getTicketResponse.Ticket.UserId ?? 0,
                            OfferId = getTicketResponse.Ticket.OfferId ?? 0,
                            BuyUserId = getTicketResponse.Ticket.BuyUserId ?? 0,
                            OfferOwnerId = getTicketResponse.Ticket.OfferOwnerId ?? 0,
                            TicketStateId = getTicketResponse.Ticket.StateId ?? 0,
                            UserPositiveRate = getTicketResponse.Ticket.UserPositiveRate ?? 0,
                            UserNegativeRate = getTicketResponse.Ticket.UserNegativeRate ?? 0,
                            OfferStartStamp = getTicketResponse.Ticket.StartStamp ?? new DateTime(),
                            BuyStamp = getTicketResponse.Ticket.BuyStamp ?? new DateTime(),
                            IsSelectedUser = getTicketResponse.Ticket.IsSelectedUser,
                            UsedStamp = getTicketResponse.Ticket.UsedStamp ?? new DateTime(),
                            CityName = getTicketResponse.Ticket.CityName,
                            HashTag = getTicketResponse.Ticket.HashTag,
                            PlaceInformation = getTicketResponse.Ticket.PlaceInformation,
                            Price = (decimal)(getTicketResponse.Ticket.Price ?? 0),
                            Range = getTicketResponse.Ticket.Range ?? 0,
                            RegionName = getTicketResponse.Ticket.RegionName,
                            Street = getTicketResponse.Ticket.Street,
                            Title = getTicketResponse.Ticket.OfferTitle,
                            RejectReason = getTicketResponse.Ticket.RejectedInformation,

                            IsRatedByGuest = getTicketResponse.Ticket.IsRatedByGuest ?? false,
                            IsRatedByHost = getTicketResponse.Ticket.IsRatedByHost ?? false,
                            IsAnsweredByHost = getTicketResponse.Ticket.IsAnsweredByHost ?? false,

                            RateByGuest = getTicketResponse.Ticket.RateByGuest ?? false,
                            RateDescriptionByGuest = getTicketResponse.Ticket.RateDescriptionByGuest,
                            RateStampByGuest = getTicketResponse.Ticket.RateStampByGuest ?? new DateTime(),
                            Description = getTicketResponse.Ticket.Description
                        }, Navigation);

                        // The second argument is true only when the current user owns the ticket's
                        // offer.
                        await Navigation.PushAsync(new TicketPage(ticketViewModel, getTicketResponse.Ticket.OfferOwnerId == App.MainRoot.CurrentUser.UserId));
                        break;
                    default:
                        break;
                }
            });
        }
    }
}

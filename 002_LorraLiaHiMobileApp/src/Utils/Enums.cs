/*
 * Groups the app's enums for offer types, notification types and ticket states, each with explicit
 * numeric values. It also maps each ticket state to a fixed Polish display label.
 */
using LorraLia.Hi.MobileApp.LanguageResources;

namespace LorraLia.Hi.MobileApp.Utils
{
    public static class Enums
    {
        public enum OfferTypes { Other = 0, Party = 1, Food = 2 }

        /// <summary>
        /// The numbers are explicit and do not follow declaration order;
        /// YourTicketHasBeenCanceledByHost is 5 even though it is declared last.
        /// </summary>
        public enum NotificationTypes { NewComment = 3, NewOffer = 4, AnswerToComment = 8, PaymentFailed = 9, GetMoneyFailed = 10, YourTicketHasBeenCanceledByHost = 5 }

        public enum TicketState { Accepted = 1, Rejected = 2, WaitingForPayment = 3, WaitingForAccept = 4,DuringTransfer = 5 }

        public static string GetTicketStateName(TicketState state)
        {
            switch (state)
            {
                case TicketState.Accepted:
                    return "Zaakceptowano";
                case TicketState.Rejected:
                    return "Odrzucono";
                case TicketState.WaitingForPayment:
                    return "Oczekiwanie na płatność";
                case TicketState.WaitingForAccept:
                    return "Oczekiwanie na akceptację";
                case TicketState.DuringTransfer:
                    return "W trakcie przekazywania";
                default:
                    break;
            }
            // Any value outside the five named states, such as a cast integer 0, falls through to
            // an empty string.
            return "";
        }
    }
}

/*
 * Ticket data for a page: ticket, offer, owner and buyer ids, start time, place, texts and rating
 * state, in public fields.
 */
using System;

namespace LorraLia.Hi.MobileApp.Models.Pages
{
    public class TicketModel
    {

        public long TicketId;

        public long OfferId;

        public long UserId;

        public long BuyUserId;

        public DateTime StartStamp;

        public string Price;
        public string CityName;

        public string RegionName;

        public string Street;

        public string Description;

        public string RateDescription;

        public string OfferName;

        public bool IsRated;

        public string AnswerToRate;

        public int TicketStateId;

        /// <summary>
        /// Nullable, so it has three states: true, false and not set.
        /// </summary>
        public bool? IsSelectedUser;
    }
}

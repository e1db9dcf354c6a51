/*
 * Plain data holder for one ticket row in a list, combining the ticket's state and timestamps, the
 * offer's place and price, and the guest and host rating flags; it has no logic. Only
 * IsSelectedUser and UsedStamp can be null.
 */
using System;

namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class TicketItemModel
    {
        public long TicketId;
        public long OfferId;
        public long UserId;
        public long BuyUserId;
        public long OfferOwnerId;
        public int TicketStateId;
        public bool? IsSelectedUser;
        public DateTime OfferStartStamp;
        public DateTime BuyStamp;
        public DateTime? UsedStamp;
        public int UserPositiveRate;
        public int UserNegativeRate;
        public decimal Price;
        public string CityName;
        public string RegionName;
        public string Street;
        public string PlaceInformation;
        public string Description;
        public double Range;
        public string HashTag;
        public string Title;
        public string RejectReason;
        public bool IsRatedByGuest;
        public bool IsRatedByHost;
        public bool IsAnsweredByHost;
        public bool RateByGuest;
        public string RateDescriptionByGuest;
        /// <summary>
        /// Being non-nullable, this holds default(DateTime) whenever it is never set, so it cannot
        /// show on its own that no guest rating exists.
        /// </summary>
        public DateTime RateStampByGuest;
        public bool IsFinished;
    }
}

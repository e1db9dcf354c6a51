/*
 * Offer form input where dates and times are kept as separate nullable parts, so each can be left
 * empty; price, ticket count and dress code id are nullable too.
 */
using System;

namespace LorraLia.Hi.MobileApp.Models.Tabs
{
    public class OfferDataModel
    {
        public string Name { get; set; }

        public decimal? Price { get; set; }

        public DateTime? StartDate { get; set; }

        public TimeSpan? StartTime { get; set; }

        public DateTime? EndDate { get; set; }

        public TimeSpan? EndTime { get; set; }

        public string Description { get; set; }

        public int? Tickets { get; set; }

        public string Hashtags { get; set; }

        public int? DresscodeId { get; set; }

        public bool IsDresscode { get; set; }

        public int OfferTypeId { get; set; }
    }
}

/*
 * Wraps an offer list DTO and adds the sold share of its tickets.
 */
using LorraLia.Hi.WebService.Models;

namespace LorraLia.Hi.MobileApp.Models
{
    public class OfferListItemDtoEx
    {
        public OfferListItemDto OfferListItemDto { get; set; }

        /// <summary>
        /// Returns a fraction, not a percent: 25 sold of 100 gives 0.25. Missing counts or a zero
        /// maximum give 0. OfferListItemDto must be set, and the setter discards writes.
        /// </summary>
        public double SoldPercent
        {
            get
            {
                if (!OfferListItemDto.MaxTickets.HasValue)
                    return 0;
                if (!OfferListItemDto.SoldTickets.HasValue)
                    return 0;
                if (OfferListItemDto.MaxTickets == 0)
                    return 0;

                return (double)OfferListItemDto.SoldTickets.Value / OfferListItemDto.MaxTickets.Value;
            }
            set { }
        }
    }
}

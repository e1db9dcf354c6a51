/*
 * Offer filter input: selected type ids, a name, and minimum and maximum prices kept as text.
 */
using System.Collections.Generic;

namespace LorraLia.Hi.MobileApp.Models.Popups
{
    public class OffersFilterModel
    {
        public List<int> OfferTypeList { get; set; }

        public string Name { get; set; }

        public string MinPrice { get; set; }

        public string MaxPrice { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageRequestOffersFilter
    /// </summary>
    public partial class GetNextPageRequestOffersFilter : OffersFilter
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageRequestOffersFilter class.
        /// </summary>
        public GetNextPageRequestOffersFilter() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageRequestOffersFilter class.
        /// </summary>
        public GetNextPageRequestOffersFilter(IList<int?> offerTypes = default(IList<int?>), IList<string> offerProperty = default(IList<string>), string offerTitle = default(string), int? maxPrice = default(int?), int? minPrice = default(int?), double? minLat = default(double?), double? maxLat = default(double?), double? minLon = default(double?), double? maxLon = default(double?), bool? allOffers = default(bool?))
            : base(offerTypes, offerProperty, offerTitle, maxPrice, minPrice, minLat, maxLat, minLon, maxLon, allOffers)
        {
        }

    }
}

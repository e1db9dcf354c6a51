using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferMapResponseOffer
    /// </summary>
    public partial class GetMyOfferMapResponseOffer : OfferEditMapDto
    {
        /// <summary>
        /// Initializes a new instance of the GetMyOfferMapResponseOffer
        /// class.
        /// </summary>
        public GetMyOfferMapResponseOffer() { }

        /// <summary>
        /// Initializes a new instance of the GetMyOfferMapResponseOffer
        /// class.
        /// </summary>
        public GetMyOfferMapResponseOffer(long? offerId = default(long?), int? cityId = default(int?), int? cityRegionId = default(int?), string street = default(string), string information = default(string), double? lat = default(double?), double? lon = default(double?))
            : base(offerId, cityId, cityRegionId, street, information, lat, lon)
        {
        }

    }
}

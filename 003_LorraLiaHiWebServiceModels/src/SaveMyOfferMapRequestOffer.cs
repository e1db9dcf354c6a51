namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveMyOfferMapRequestOffer
    /// </summary>
    public partial class SaveMyOfferMapRequestOffer : OfferEditMapDto
    {
        /// <summary>
        /// Initializes a new instance of the SaveMyOfferMapRequestOffer class.
        /// </summary>
        public SaveMyOfferMapRequestOffer() { }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferMapRequestOffer class.
        /// </summary>
        public SaveMyOfferMapRequestOffer(long? offerId = default(long?), int? cityId = default(int?), int? cityRegionId = default(int?), string street = default(string), string information = default(string), double? lat = default(double?), double? lon = default(double?))
            : base(offerId, cityId, cityRegionId, street, information, lat, lon)
        {
        }
    }
}

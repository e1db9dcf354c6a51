/*
 * Holds the search criteria sent to the service when listing offers: offer type ids, property
 * strings, a title text, a price range, four coordinate bounds and an all-offers flag. Every
 * member is nullable or a reference, so unset criteria serialize from null. The class only
 * transports the values. How the service combines them is not decided here.
 */
using System.Collections;
using Microsoft.Rest;
using LorraLia.Hi.WebService.Models;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// No Validate method exists, so inverted ranges such as MinPrice above MaxPrice are passed on
    /// unchanged.
    /// </summary>
    public class OffersFilter
    {
        /// <summary>
        /// Initializes a new instance of the OffersFilter class.
        /// </summary>
        public OffersFilter() { }

        /// <summary>
        /// Initializes a new instance of the OffersFilter class.
        /// </summary>
        public OffersFilter(System.Collections.Generic.IList<int?> offerTypes = default(System.Collections.Generic.IList<int?>), System.Collections.Generic.IList<string> offerProperty = default(System.Collections.Generic.IList<string>), string offerTitle = default(string), int? maxPrice = default(int?), int? minPrice = default(int?), double? minLat = default(double?), double? maxLat = default(double?), double? minLon = default(double?), double? maxLon = default(double?), bool? allOffers = default(bool?))
        {
            // The constructor stores the given list references rather than copying them. Later
            // changes to the caller's list are visible through OfferTypes and OfferProperty.
            OfferTypes = offerTypes;
            OfferProperty = offerProperty;
            OfferTitle = offerTitle;
            MaxPrice = maxPrice;
            MinPrice = minPrice;
            MinLat = minLat;
            MaxLat = maxLat;
            MinLon = minLon;
            MaxLon = maxLon;
            AllOffers = allOffers;
        }

        /// <summary>
        /// The element type is int?, so the list itself may contain null entries as well as being
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "offerTypes")]
        public System.Collections.Generic.IList<int?> OfferTypes { get; set; }

        [JsonProperty(PropertyName = "offerProperty")]
        public System.Collections.Generic.IList<string> OfferProperty { get; set; }

        [JsonProperty(PropertyName = "offerTitle")]
        public string OfferTitle { get; set; }

        /// <summary>
        /// MinPrice and MaxPrice are int?, while the Price values in the offer DTOs are double?.
        /// </summary>
        [JsonProperty(PropertyName = "maxPrice")]
        public int? MaxPrice { get; set; }

        [JsonProperty(PropertyName = "minPrice")]
        public int? MinPrice { get; set; }

        /// <summary>
        /// MinLat, MaxLat, MinLon and MaxLon are four separate nullable values. Any of them may be
        /// set without the others.
        /// </summary>
        [JsonProperty(PropertyName = "minLat")]
        public double? MinLat { get; set; }

        [JsonProperty(PropertyName = "maxLat")]
        public double? MaxLat { get; set; }

        [JsonProperty(PropertyName = "minLon")]
        public double? MinLon { get; set; }

        [JsonProperty(PropertyName = "maxLon")]
        public double? MaxLon { get; set; }

        /// <summary>
        /// AllOffers is a bool? whose effect on the other criteria is not defined in this class.
        /// </summary>
        [JsonProperty(PropertyName = "allOffers")]
        public bool? AllOffers { get; set; }

    }
}

/*
 * Request model for fetching a page of offers. It carries a login token, offer ids to leave out,
 * an optional filter, a hash and device details, serialized by Newtonsoft. The first constructor
 * converts app-side objects and hands the device copy to GetNextPageRequestDeviceStruct's copy
 * constructor. It copies the filter field by field. The other two constructors assign values as
 * given or leave everything null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Linq;
    using System.Collections.Generic;


    public class GetNextPageRequest
    {
        /// <summary>
        /// This method initialize the GetNextPageRequest data structure to be used
        /// as request.
        /// </summary>
        public GetNextPageRequest(UserLoginToken userLoginToken, List<long> exceptOfferId, OffersFilter offersFilter, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise its three fields go into a new
            // request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetNextPageRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // exceptOfferId must not be null, since Select throws ArgumentNullException. Ids are
            // wrapped as long? in a new list, so [4, 8] becomes [4, 8].
            this.ExceptOfferId = exceptOfferId.Select(o => new long? (o)).ToList();
            this.SecretHash = secretHash;
            // The device fields are copied by GetNextPageRequestDeviceStruct(DeviceStruct), which
            // reads deviceStruct directly, so a null value throws NullReferenceException there.
            this.DeviceStruct =  new GetNextPageRequestDeviceStruct(deviceStruct);
            // Without a filter OffersFilter stays null. Otherwise the title, offer types,
            // property, price bounds, latitude and longitude bounds and the AllOffers flag are
            // copied into a new request-specific filter.
            if (offersFilter != null)
            this.OffersFilter =  new GetNextPageRequestOffersFilter()
                        {

                               OfferTitle = offersFilter?.OfferTitle,
                OfferTypes = offersFilter?.OfferTypes,
                OfferProperty = offersFilter?.OfferProperty,
                MinPrice = offersFilter?.MinPrice,
                MaxPrice = offersFilter?.MaxPrice,
                MinLat = offersFilter.MinLat,
                MaxLat = offersFilter.MaxLat,
                AllOffers = offersFilter.AllOffers,
                MaxLon = offersFilter.MaxLon,
                MinLon = offersFilter.MinLon

            };
        }

        /// <summary>
        /// new GetNextPageRequest() binds here, so all five properties are null.
        /// </summary>
        public GetNextPageRequest()
        {
        }

        /// <summary>
        /// Assigns each argument as given, including a ready-made filter and device object, without
        /// copying.
        /// </summary>
        public GetNextPageRequest(GetNextPageRequestUserLoginToken userLoginToken = default(GetNextPageRequestUserLoginToken), IList<long?> exceptOfferId = default(IList<long?>), GetNextPageRequestOffersFilter offersFilter = default(GetNextPageRequestOffersFilter), string secretHash = default(string), GetNextPageRequestDeviceStruct deviceStruct = default(GetNextPageRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.ExceptOfferId = exceptOfferId;
            this.OffersFilter = offersFilter;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetNextPageRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "exceptOfferId")]
        public IList<long?> ExceptOfferId { get; set; }

        /// <summary>
        /// Under default serializer settings, a missing filter is sent as JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "offersFilter")]
        public GetNextPageRequestOffersFilter OffersFilter { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetNextPageRequestDeviceStruct DeviceStruct { get; set; }
            }
}

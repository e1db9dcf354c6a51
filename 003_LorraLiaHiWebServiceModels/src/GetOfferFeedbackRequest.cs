/*
 * Request body asking for feedback on one offer, with a list of ids to leave out, serialized by
 * Json.NET. The first constructor converts the app's login token and device data into
 * request-specific types. The others store their arguments unchanged.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Linq;

    public class GetOfferFeedbackRequest
    {
        /// <summary>
        /// exceptOfferId and deviceStruct are dereferenced unconditionally, so neither may be null.
        /// A null userLoginToken just leaves UserLoginToken unset.
        /// </summary>
        public GetOfferFeedbackRequest(UserLoginToken userLoginToken, long offerId, List<long> exceptOfferId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetOfferFeedbackRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The list passed as exceptOfferId is copied into ExceptRateId, so it travels under
            // the "exceptRateId" key. For example, [3, 7] is sent as [3, 7].
            ExceptRateId = exceptOfferId.Select(o => (long?) o).ToList();
            // The non-nullable offerId widens to long?, so on this path OfferId always carries a
            // value.
            OfferId = offerId;
            SecretHash = secretHash;                        
            DeviceStruct = new GetOfferFeedbackRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetOfferFeedbackRequest()
        {
        }

        /// <summary>
        /// Stores the references exactly as passed. An omitted offerId or exceptRateId stays null.
        /// </summary>
        public GetOfferFeedbackRequest(GetOfferFeedbackRequestUserLoginToken userLoginToken = null, long? offerId = default(long?), IList<long?> exceptRateId = null, string secretHash = null, GetOfferFeedbackRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            OfferId = offerId;
            ExceptRateId = exceptRateId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetOfferFeedbackRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "exceptRateId")]
        public IList<long?> ExceptRateId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetOfferFeedbackRequestDeviceStruct DeviceStruct { get; set; }
    }
}

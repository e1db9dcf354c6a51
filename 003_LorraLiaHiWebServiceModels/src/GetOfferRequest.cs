/*
 * Request body for loading a single offer by id, serialized by Json.NET. The first constructor
 * maps the app's token and device data into request-specific nested objects. The others assign
 * their arguments directly.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetOfferRequest
    {
        /// <summary>
        /// deviceStruct is read without a null check and must be supplied. userLoginToken may be
        /// null.
        /// </summary>
        public GetOfferRequest(UserLoginToken userLoginToken, long offerId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetOfferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            OfferId = offerId;
            SecretHash = secretHash;
            // The device fields are passed by position, so their order must match the parameter
            // order of the GetOfferRequestDeviceStruct constructor. A swap would send values under
            // the wrong keys.
            DeviceStruct = new GetOfferRequestDeviceStruct(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, deviceStruct.Location);
        }

        public GetOfferRequest()
        {
        }

        /// <summary>
        /// No copying happens here, and omitted arguments leave their properties null.
        /// </summary>
        public GetOfferRequest(GetOfferRequestUserLoginToken userLoginToken = null, long? offerId = default(long?), string secretHash = null, GetOfferRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            OfferId = offerId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetOfferRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetOfferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

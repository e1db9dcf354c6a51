/*
 * Request body for fetching recommendations, carrying the login token, the secret hash and device
 * details for Json.NET. The first constructor turns app-level objects into request-specific ones.
 * The other two assign directly.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetRecommendationRequest
    {
        /// <summary>
        /// deviceStruct must be non-null because all its fields are read. userLoginToken may be
        /// null and then leaves UserLoginToken unset.
        /// </summary>
        public GetRecommendationRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetRecommendationRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash;                        
            // Copies field by field into a new GetRecommendationRequestDeviceStruct, giving the
            // request its own device object.
            DeviceStruct = new GetRecommendationRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetRecommendationRequest()
        {
        }

        /// <summary>
        /// No conversion or copying here. Omitted arguments stay null.
        /// </summary>
        public GetRecommendationRequest(GetRecommendationRequestUserLoginToken userLoginToken = null, string secretHash = null, GetRecommendationRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetRecommendationRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetRecommendationRequestDeviceStruct DeviceStruct { get; set; }
    }
}

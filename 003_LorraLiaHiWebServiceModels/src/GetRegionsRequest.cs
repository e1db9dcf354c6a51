/*
 * Request body asking for the regions of one city, serialized by Json.NET. The first constructor
 * sets the token, the city id and the secret hash, but not device data.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetRegionsRequest
    {
        /// <summary>
        /// No device argument is taken, so DeviceStruct remains null on this path. A null
        /// userLoginToken is tolerated.
        /// </summary>
        public GetRegionsRequest(UserLoginToken userLoginToken, int cityId, string secretHash)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetRegionsRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The int cityId widens to int?, so CityId always has a value here. For example, 5 is
            // sent as 5.
            CityId = cityId;
            SecretHash = secretHash;
        }

        public GetRegionsRequest()
        {
        }

        /// <summary>
        /// Every argument is optional. An omitted cityId stays null.
        /// </summary>
        public GetRegionsRequest(GetRegionsRequestUserLoginToken userLoginToken = null, int? cityId = default(int?), string secretHash = null, GetRegionsRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            CityId = cityId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetRegionsRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "cityId")]
        public int? CityId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetRegionsRequestDeviceStruct DeviceStruct { get; set; }
    }
}

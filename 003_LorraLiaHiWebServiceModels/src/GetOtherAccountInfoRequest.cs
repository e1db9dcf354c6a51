/*
 * Request body for fetching another account's information. It carries only the login token, the
 * secret hash and device details, serialized by Json.NET. The first constructor converts app-level
 * types into this request's nested types. The others assign directly.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetOtherAccountInfoRequest
    {
        /// <summary>
        /// deviceStruct must not be null because every one of its fields is read. A null
        /// userLoginToken simply leaves UserLoginToken null.
        /// </summary>
        public GetOtherAccountInfoRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetOtherAccountInfoRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash;                        
            // Copies the six device fields one by one into a new request-specific object, so it
            // does not share an instance with the caller's DeviceStruct.
            DeviceStruct = new GetOtherAccountInfoRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetOtherAccountInfoRequest()
        {
        }

        /// <summary>
        /// Keeps references as given. Omitted arguments stay null.
        /// </summary>
        public GetOtherAccountInfoRequest(GetOtherAccountInfoRequestUserLoginToken userLoginToken = null, string secretHash = null, GetOtherAccountInfoRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetOtherAccountInfoRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetOtherAccountInfoRequestDeviceStruct DeviceStruct { get; set; }
    }
}

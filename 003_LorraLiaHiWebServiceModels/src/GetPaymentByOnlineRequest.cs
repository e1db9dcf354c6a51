/*
 * Request body for an online payment call, carrying the login token, the secret hash and device
 * data, serialized by Json.NET. The first constructor adapts the app's token and device types into
 * this request's nested types. The others take ready-made nested objects.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetPaymentByOnlineRequest
    {
        /// <summary>
        /// deviceStruct is dereferenced without a guard and must be provided. A null userLoginToken
        /// leaves the UserLoginToken property null.
        /// </summary>
        public GetPaymentByOnlineRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetPaymentByOnlineRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash;                        
            // Makes a new device object and copies each of the six fields into it, so it is not
            // tied to the caller's instance.
            DeviceStruct = new GetPaymentByOnlineRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetPaymentByOnlineRequest()
        {
        }

        /// <summary>
        /// Stores whatever is passed, including nulls, without copying.
        /// </summary>
        public GetPaymentByOnlineRequest(GetPaymentByOnlineRequestUserLoginToken userLoginToken = null, string secretHash = null, GetPaymentByOnlineRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetPaymentByOnlineRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetPaymentByOnlineRequestDeviceStruct DeviceStruct { get; set; }
    }
}

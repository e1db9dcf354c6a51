/*
 * Request body for a balance payment call, holding the login token, the secret hash and device
 * details for Json.NET serialization. The first constructor builds request-specific copies of the
 * app's token and device objects. The other constructors store values as passed.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetPaymentByBalanceRequest
    {
        /// <summary>
        /// Precondition: deviceStruct is non-null, since its fields are read unconditionally.
        /// userLoginToken may be null, and then no token object is created.
        /// </summary>
        public GetPaymentByBalanceRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetPaymentByBalanceRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash;                        
            // Each device field is copied into a fresh GetPaymentByBalanceRequestDeviceStruct, so
            // this request holds its own object, not the one it was given.
            DeviceStruct = new GetPaymentByBalanceRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetPaymentByBalanceRequest()
        {
        }

        /// <summary>
        /// Assigns arguments directly with no conversion. Anything omitted remains null.
        /// </summary>
        public GetPaymentByBalanceRequest(GetPaymentByBalanceRequestUserLoginToken userLoginToken = null, string secretHash = null, GetPaymentByBalanceRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetPaymentByBalanceRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetPaymentByBalanceRequestDeviceStruct DeviceStruct { get; set; }
    }
}

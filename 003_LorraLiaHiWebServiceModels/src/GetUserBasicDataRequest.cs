/*
 * Request body for fetching basic data about a user by id, with token, secret hash and device
 * details, serialized by Json.NET. The first constructor converts app-level token and device types
 * into nested request types. The others assign directly.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetUserBasicDataRequest
    {
        /// <summary>
        /// deviceStruct is read without a null check and must be supplied. userLoginToken may be
        /// null.
        /// </summary>
        public GetUserBasicDataRequest(UserLoginToken userLoginToken, long userId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetUserBasicDataRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash; 
            // The long userId widens to long?, so UserId is always set by this constructor. Note
            // it is separate from the id inside UserLoginToken.
            UserId = userId;
            // Copies each device field into a new request-specific object instead of sharing the
            // caller's.
            DeviceStruct = new GetUserBasicDataRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetUserBasicDataRequest()
        {
        }

        /// <summary>
        /// Arguments are stored unchanged, and omitted ones stay null.
        /// </summary>
        public GetUserBasicDataRequest(GetUserBasicDataRequestUserLoginToken userLoginToken = null, long? userId = default(long?), string secretHash = null, GetUserBasicDataRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            UserId = userId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetUserBasicDataRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetUserBasicDataRequestDeviceStruct DeviceStruct { get; set; }
    }
}

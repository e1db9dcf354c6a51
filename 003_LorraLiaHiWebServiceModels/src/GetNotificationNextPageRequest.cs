/*
 * Request body for fetching the next page of notifications, written by Json.NET under the
 * camelCase keys on its properties. The first constructor turns the app's own UserLoginToken and
 * DeviceStruct into this request's nested types and copies the exclusion list. The other two
 * constructors only assign what they are given.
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

    public class GetNotificationNextPageRequest
    {
        /// <summary>
        /// exceptNotificationId and deviceStruct must not be null because both are dereferenced
        /// without a check. Only userLoginToken may be null, and then UserLoginToken stays null.
        /// </summary>
        public GetNotificationNextPageRequest(UserLoginToken userLoginToken, List<long> exceptNotificationId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetNotificationNextPageRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // Builds a new list of nullable ids: [12, 40] becomes [12, 40] typed as long?. Later
            // edits to the caller's list do not reach the request.
            ExceptNotificationId = exceptNotificationId.Select(o => (long?) o).ToList();
            SecretHash = secretHash;                        
            DeviceStruct = new GetNotificationNextPageRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        /// <summary>
        /// A bare new GetNotificationNextPageRequest() binds here, not to the all-optional
        /// overload. Json.NET also starts from this constructor and then fills the properties
        /// through their setters.
        /// </summary>
        public GetNotificationNextPageRequest()
        {
        }

        public GetNotificationNextPageRequest(GetNotificationNextPageRequestUserLoginToken userLoginToken = null, IList<long?> exceptNotificationId = null, string secretHash = null, GetNotificationNextPageRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            ExceptNotificationId = exceptNotificationId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetNotificationNextPageRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "exceptNotificationId")]
        public IList<long?> ExceptNotificationId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetNotificationNextPageRequestDeviceStruct DeviceStruct { get; set; }
    }
}

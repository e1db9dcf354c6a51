/*
 * Request body for a user's feedback, with a list of ids to skip, serialized by Json.NET. The
 * first constructor converts the token and device data and copies the list into nullable ids. The
 * others store their arguments directly.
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

    public class GetUserFeedbackRequest
    {
        /// <summary>
        /// exceptOfferId and deviceStruct are both dereferenced, so neither may be null.
        /// userLoginToken may be null.
        /// </summary>
        public GetUserFeedbackRequest(UserLoginToken userLoginToken, long userId, List<long> exceptOfferId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetUserFeedbackRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The list passed as exceptOfferId becomes a new ExceptRateId list sent under
            // "exceptRateId". For example, [4, 9] is sent as [4, 9], and the caller's later edits
            // are not seen.
            ExceptRateId = exceptOfferId.Select(o => (long?) o).ToList();
            // The long userId widens to long?, so UserId always has a value here.
            UserId = userId;
            SecretHash = secretHash;                        
            DeviceStruct = new GetUserFeedbackRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetUserFeedbackRequest()
        {
        }

        /// <summary>
        /// Keeps references as passed. An omitted userId or exceptRateId stays null.
        /// </summary>
        public GetUserFeedbackRequest(GetUserFeedbackRequestUserLoginToken userLoginToken = null, long? userId = default(long?), IList<long?> exceptRateId = null, string secretHash = null, GetUserFeedbackRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            UserId = userId;
            ExceptRateId = exceptRateId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetUserFeedbackRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "exceptRateId")]
        public IList<long?> ExceptRateId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetUserFeedbackRequestDeviceStruct DeviceStruct { get; set; }
    }
}

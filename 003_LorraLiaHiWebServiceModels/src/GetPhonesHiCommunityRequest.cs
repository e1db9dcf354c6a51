/*
 * Request body listing phone numbers to check, sent with the login token and secret hash through
 * Json.NET. The first constructor takes no device data. The all-optional constructor can also set
 * DeviceStruct.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetPhonesHiCommunityRequest
    {
        /// <summary>
        /// There is no device parameter, so DeviceStruct stays null on this path. userLoginToken
        /// may be null.
        /// </summary>
        public GetPhonesHiCommunityRequest(UserLoginToken userLoginToken, List<string> testPhones, string secretHash)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetPhonesHiCommunityRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            SecretHash = secretHash;
            // The caller's list is stored by reference, not copied, and a null list is accepted.
            // Later changes to that list show up in the request.
            TestPhonesInHiCommunity = testPhones;
        }

        public GetPhonesHiCommunityRequest()
        {
        }

        /// <summary>
        /// Assigns each argument as given. Omitted ones stay null.
        /// </summary>
        public GetPhonesHiCommunityRequest(GetPhonesHiCommunityRequestUserLoginToken userLoginToken = null, IList<string> testPhonesInHiCommunity = null, string secretHash = null, GetPhonesHiCommunityRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            TestPhonesInHiCommunity = testPhonesInHiCommunity;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetPhonesHiCommunityRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "testPhonesInHiCommunity")]
        public IList<string> TestPhonesInHiCommunity { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetPhonesHiCommunityRequestDeviceStruct DeviceStruct { get; set; }
    }
}

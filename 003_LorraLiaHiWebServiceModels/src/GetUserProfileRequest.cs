/*
 * Holds the JSON body for fetching a user profile. Json.NET writes each property under the
 * camelCase name in its JsonProperty attribute. The first constructor turns the general
 * UserLoginToken and DeviceStruct models into this request's own types. The other two constructors
 * take those types ready-made or leave everything unset for deserialization.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class GetUserProfileRequest
    {
        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequest class.
        /// </summary>
        public GetUserProfileRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null, and the request is then serialized without
            // a usable token.
            if (userLoginToken != null)
            {
                // Only UserId, UserToken and LanguageKey are carried over into the
                // request-specific token type.
                UserLoginToken = new GetUserProfileRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;


            // deviceStruct is read here without a null check, so a null argument throws
            // NullReferenceException. Location is passed on along with the five text fields.
            DeviceStruct = new GetUserProfileRequestDeviceStruct()
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location,
            };
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequest class.
        /// </summary>
        public GetUserProfileRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequest class.
        /// </summary>
        public GetUserProfileRequest(GetUserProfileRequestUserLoginToken userLoginToken = default(GetUserProfileRequestUserLoginToken), string secretHash = default(string), GetUserProfileRequestDeviceStruct deviceStruct = default(GetUserProfileRequestDeviceStruct))
        {
            // Arguments are stored exactly as given. A call with no arguments at all binds to the
            // parameterless constructor, not to this one.
            UserLoginToken = userLoginToken;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetUserProfileRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetUserProfileRequestDeviceStruct DeviceStruct { get; set; }
    }
}

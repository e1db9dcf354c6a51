/*
 * Holds the JSON body for saving the user's own profile: login token, profile data, secret hash
 * and device data. The first constructor converts the general token and device models into
 * request-specific types and passes the profile data through unchanged. The all-optional
 * constructor takes the request-specific types directly. The parameterless constructor serves
 * deserialization.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class SaveUserProfileRequest
    {
        /// <summary>
        /// Initializes a new instance of the SaveUserProfileRequest class.
        /// </summary>
        public SaveUserProfileRequest(UserLoginToken userLoginToken, SaveUserProfileRequestMyProfileData myProfileData, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token is tolerated and leaves UserLoginToken null, while the device argument
            // below is not checked.
            if (userLoginToken != null)
            {
                UserLoginToken = new SaveUserProfileRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;


            // The profile data is already in the request-specific type, so it is assigned without
            // conversion; null is kept as null.
            MyProfileData = myProfileData;

            // All six device fields are copied, Location included. A null deviceStruct throws
            // NullReferenceException at this point, after the token, hash and profile data are
            // already set.
            DeviceStruct = new SaveUserProfileRequestDeviceStruct()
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
        /// Initializes a new instance of the SaveUserProfileRequest class.
        /// </summary>
        public SaveUserProfileRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SaveUserProfileRequest class.
        /// </summary>
        public SaveUserProfileRequest(SaveUserProfileRequestUserLoginToken userLoginToken = default(SaveUserProfileRequestUserLoginToken), SaveUserProfileRequestMyProfileData myProfileData = default(SaveUserProfileRequestMyProfileData), string secretHash = default(string), SaveUserProfileRequestDeviceStruct deviceStruct = default(SaveUserProfileRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            MyProfileData = myProfileData;
            SecretHash = secretHash;
            // Every argument may be null here, so this path can build a request with no device
            // data.
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public SaveUserProfileRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "myProfileData")]
        public SaveUserProfileRequestMyProfileData MyProfileData { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public SaveUserProfileRequestDeviceStruct DeviceStruct { get; set; }
    }
}

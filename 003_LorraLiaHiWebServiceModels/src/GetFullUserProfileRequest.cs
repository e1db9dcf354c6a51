/*
 * Request model for looking up a user by id, written to JSON by Newtonsoft. The first constructor
 * converts the app-side token and device record into this request's own types. The other two
 * constructors assign their arguments unchanged and leave anything not passed as null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetFullUserProfileRequest
    {
        /// <summary>
        /// This method initialize the GetFullUserProfileRequest data structure to be used
        /// as request.
        /// </summary>
        public GetFullUserProfileRequest(UserLoginToken userLoginToken, long userId, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise its UserId, UserToken and
            // LanguageKey go into a new request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetFullUserProfileRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            // The long argument is widened to long?, so UserId is never null after this
            // constructor.
            this.UserId = userId;
            // deviceStruct must not be null. Its six members are read directly and copied into a
            // new request-specific device object.
            this.DeviceStruct =  new GetFullUserProfileRequestDeviceStruct()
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
        /// new GetFullUserProfileRequest() resolves to this overload, leaving all four properties
        /// null.
        /// </summary>
        public GetFullUserProfileRequest()
        {
        }

        /// <summary>
        /// Unlike the first constructor, userId may be null here, and every argument is assigned as
        /// given.
        /// </summary>
        public GetFullUserProfileRequest(GetFullUserProfileRequestUserLoginToken userLoginToken = default(GetFullUserProfileRequestUserLoginToken), long? userId = default(long?), string secretHash = default(string), GetFullUserProfileRequestDeviceStruct deviceStruct = default(GetFullUserProfileRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.UserId = userId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetFullUserProfileRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetFullUserProfileRequestDeviceStruct DeviceStruct { get; set; }
    }
}

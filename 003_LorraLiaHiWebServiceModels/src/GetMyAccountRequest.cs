/*
 * Request model holding only a login token, a hash string and device details, serialized by
 * Newtonsoft. The first constructor converts app-side token and device objects into this request's
 * own types. The other two constructors store ready-made values or nothing at all.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyAccountRequest
    {
        /// <summary>
        /// This method initialize the GetMyAccountRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyAccountRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token UserLoginToken stays null. Otherwise the three token fields are
            // copied into a new request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyAccountRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            // deviceStruct must not be null, because its members are read without a check before
            // being copied into a new device object.
            this.DeviceStruct =  new GetMyAccountRequestDeviceStruct()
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
        /// Picked by new GetMyAccountRequest(), so all three properties stay null.
        /// </summary>
        public GetMyAccountRequest()
        {
        }

        /// <summary>
        /// Assigns the arguments directly, so a caller-owned token or device object is shared with
        /// this request rather than copied.
        /// </summary>
        public GetMyAccountRequest(GetMyAccountRequestUserLoginToken userLoginToken = default(GetMyAccountRequestUserLoginToken), string secretHash = default(string), GetMyAccountRequestDeviceStruct deviceStruct = default(GetMyAccountRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyAccountRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyAccountRequestDeviceStruct DeviceStruct { get; set; }
    }
}

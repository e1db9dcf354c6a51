/*
 * Request model with a login token, a hash and device details, serialized by Newtonsoft. The first
 * constructor copies app-side token and device values into this request's own nested types. The
 * other two constructors assign already-built values or leave everything null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyBalanceRequest
    {
        /// <summary>
        /// This method initialize the GetMyBalanceRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyBalanceRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            // If the token is null, UserLoginToken stays null. Otherwise UserId, UserToken and
            // LanguageKey are copied into a fresh token object.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyBalanceRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            // deviceStruct must not be null. Its six members are read directly and copied into a
            // new request-specific device object.
            this.DeviceStruct =  new GetMyBalanceRequestDeviceStruct()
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
        /// Bound by new GetMyBalanceRequest(), leaving all three properties null.
        /// </summary>
        public GetMyBalanceRequest()
        {
        }

        /// <summary>
        /// Stores the given objects by reference, without conversion or null checks.
        /// </summary>
        public GetMyBalanceRequest(GetMyBalanceRequestUserLoginToken userLoginToken = default(GetMyBalanceRequestUserLoginToken), string secretHash = default(string), GetMyBalanceRequestDeviceStruct deviceStruct = default(GetMyBalanceRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyBalanceRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyBalanceRequestDeviceStruct DeviceStruct { get; set; }
    }
}

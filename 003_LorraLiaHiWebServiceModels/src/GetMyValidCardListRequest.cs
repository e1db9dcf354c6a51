/*
 * Request model holding a login token, a hash and device details, written to JSON by Newtonsoft.
 * The first constructor converts app-side token and device objects into this request's own nested
 * types. The other constructors assign values that are already built, or leave all properties
 * null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyValidCardListRequest
    {
        /// <summary>
        /// This method initialize the GetMyValidCardListRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyValidCardListRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise its three fields are copied into
            // a new request-specific token object.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyValidCardListRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            // deviceStruct must not be null, since its members are read directly. Each of the six
            // is copied into a new device object.
            this.DeviceStruct =  new GetMyValidCardListRequestDeviceStruct()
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
        /// Used for new GetMyValidCardListRequest(), leaving every property null.
        /// </summary>
        public GetMyValidCardListRequest()
        {
        }

        /// <summary>
        /// Assigns arguments without conversion, so the caller's token and device objects become
        /// the property values themselves.
        /// </summary>
        public GetMyValidCardListRequest(GetMyValidCardListRequestUserLoginToken userLoginToken = default(GetMyValidCardListRequestUserLoginToken), string secretHash = default(string), GetMyValidCardListRequestDeviceStruct deviceStruct = default(GetMyValidCardListRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyValidCardListRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyValidCardListRequestDeviceStruct DeviceStruct { get; set; }
    }
}

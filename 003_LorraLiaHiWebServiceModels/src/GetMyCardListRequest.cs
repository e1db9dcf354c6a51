/*
 * Request model made of a login token, a hash and device details that Newtonsoft writes to JSON.
 * The first constructor builds request-specific token and device objects from app-side ones. The
 * remaining constructors assign prepared values or leave all properties null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyCardListRequest
    {
        /// <summary>
        /// This method initialize the GetMyCardListRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyCardListRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise the token's three fields are
            // copied into a new request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyCardListRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            // deviceStruct has no null check, so it must be non-null. All six of its members are
            // copied into a new device object.
            this.DeviceStruct =  new GetMyCardListRequestDeviceStruct()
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
        /// Chosen for new GetMyCardListRequest(), so every property is null.
        /// </summary>
        public GetMyCardListRequest()
        {
        }

        /// <summary>
        /// Assigns arguments unchanged, so the caller's token and device objects are shared, not
        /// copied.
        /// </summary>
        public GetMyCardListRequest(GetMyCardListRequestUserLoginToken userLoginToken = default(GetMyCardListRequestUserLoginToken), string secretHash = default(string), GetMyCardListRequestDeviceStruct deviceStruct = default(GetMyCardListRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyCardListRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyCardListRequestDeviceStruct DeviceStruct { get; set; }
    }
}

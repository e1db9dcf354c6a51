/*
 * Request model carrying a login token, a hash and device details, written to JSON under the names
 * in its attributes. The first constructor converts app-side token and device objects into
 * request-specific copies. The others either assign prepared objects as they are or leave every
 * property null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyBalanceDetailsRequest
    {
        /// <summary>
        /// This method initialize the GetMyBalanceDetailsRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyBalanceDetailsRequest(UserLoginToken userLoginToken, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token is allowed and leaves UserLoginToken null. A non-null one has UserId,
            // UserToken and LanguageKey copied into a new token object.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyBalanceDetailsRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            // deviceStruct is a required argument: a null value throws NullReferenceException when
            // its first member is read.
            this.DeviceStruct =  new GetMyBalanceDetailsRequestDeviceStruct()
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
        /// Used by new GetMyBalanceDetailsRequest(), so no property is set.
        /// </summary>
        public GetMyBalanceDetailsRequest()
        {
        }

        /// <summary>
        /// No conversion happens here. Each object passed in becomes the property value itself.
        /// </summary>
        public GetMyBalanceDetailsRequest(GetMyBalanceDetailsRequestUserLoginToken userLoginToken = default(GetMyBalanceDetailsRequestUserLoginToken), string secretHash = default(string), GetMyBalanceDetailsRequestDeviceStruct deviceStruct = default(GetMyBalanceDetailsRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyBalanceDetailsRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyBalanceDetailsRequestDeviceStruct DeviceStruct { get; set; }
    }
}

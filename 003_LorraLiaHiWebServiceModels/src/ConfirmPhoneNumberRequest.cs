/*
 * Builds the request that confirms a phone number with an SMS code, bundled with the login token,
 * a secret hash and device data under camelCase JSON names. The first constructor adapts the
 * app-side token and device objects into this request's nested types, skipping the token when it
 * is null. The optional-argument constructor passes its values through.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class ConfirmPhoneNumberRequest
    {
        /// <summary>
        /// smsCode is stored unchanged with no length or digit check. deviceStruct is required,
        /// since its fields are read without a null test.
        /// </summary>
        public ConfirmPhoneNumberRequest(UserLoginToken userLoginToken, string smsCode, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new ConfirmPhoneNumberRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            SmsCode = smsCode;
            // Builds a new ConfirmPhoneNumberRequestDeviceStruct from six fields assigned by name,
            // so their order inside the initializer does not matter.
            this.DeviceStruct = new ConfirmPhoneNumberRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the ConfirmPhoneNumberRequest class.
        /// </summary>
        public ConfirmPhoneNumberRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConfirmPhoneNumberRequest class.
        /// </summary>
        public ConfirmPhoneNumberRequest(ConfirmPhoneNumberRequestUserLoginToken userLoginToken = default(ConfirmPhoneNumberRequestUserLoginToken), string smsCode = default(string), string secretHash = default(string), ConfirmPhoneNumberRequestDeviceStruct deviceStruct = default(ConfirmPhoneNumberRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            SmsCode = smsCode;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public ConfirmPhoneNumberRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// A string rather than a number, so a code such as 0123 keeps its leading zero in JSON.
        /// </summary>
        [JsonProperty(PropertyName = "smsCode")]
        public string SmsCode { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public ConfirmPhoneNumberRequestDeviceStruct DeviceStruct { get; set; }
    }
}

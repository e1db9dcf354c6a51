/*
 * Holds the JSON body for paying out money: login token, amount, secret hash and device data. The
 * first constructor converts the general token and device models into this request's own types.
 * The third constructor accepts those types directly. The parameterless one serves deserialization
 * and object initializers.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class PayOutMoneyRequest
    {
        /// <summary>
        /// Initializes a new instance of the PayOutMoneyRequest class.
        /// </summary>
        public PayOutMoneyRequest(UserLoginToken userLoginToken, double value, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token is accepted and leaves UserLoginToken unset.
            if (userLoginToken != null)
            {
                UserLoginToken = new PayOutMoneyRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            // The amount is stored as given, with no range or sign check; for example, 12.5 is
            // written as "value": 12.5.
            Value = value;
            SecretHash = secretHash;


            // This is a field-by-field copy that includes Location. A null deviceStruct throws
            // NullReferenceException here.
            DeviceStruct = new PayOutMoneyRequestDeviceStruct()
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
        /// Initializes a new instance of the PayOutMoneyRequest class.
        /// </summary>
        public PayOutMoneyRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PayOutMoneyRequest class.
        /// </summary>
        public PayOutMoneyRequest(PayOutMoneyRequestUserLoginToken userLoginToken = default(PayOutMoneyRequestUserLoginToken), double? value = default(double?), string secretHash = default(string), PayOutMoneyRequestDeviceStruct deviceStruct = default(PayOutMoneyRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            // A null value leaves the amount unset, which double? keeps distinct from an amount of
            // 0.
            Value = value;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public PayOutMoneyRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "value")]
        public double? Value { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public PayOutMoneyRequestDeviceStruct DeviceStruct { get; set; }
    }
}

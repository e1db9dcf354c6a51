/*
 * Forms the request body that names one of the caller's offers by id, together with a login token,
 * a secret hash and device data, serialized under camelCase names by Newtonsoft.Json. The first
 * constructor converts the app-side token and device objects into this request's nested types. The
 * other constructors leave the properties for the caller or a deserializer to fill.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class BackToWipMyOfferRequest
    {
        /// <summary>
        /// Neither userLoginToken nor deviceStruct is null-checked, so null for either throws
        /// NullReferenceException. offerId is a plain long; for example, 42 becomes "offerId": 42.
        /// </summary>
        public BackToWipMyOfferRequest(UserLoginToken userLoginToken, long offerId, string secretHash, DeviceStruct deviceStruct)
        {
            this.UserLoginToken = new BackToWipMyOfferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            OfferId = offerId;
            SecretHash = secretHash;
            // Six fields are copied by name into a new BackToWipMyOfferRequestDeviceStruct, so the
            // request holds a device object of its own request-specific type.
            this.DeviceStruct = new BackToWipMyOfferRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the BackToWipMyOfferRequest class.
        /// </summary>
        public BackToWipMyOfferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BackToWipMyOfferRequest class.
        /// </summary>
        public BackToWipMyOfferRequest(BackToWipMyOfferRequestUserLoginToken userLoginToken = default(BackToWipMyOfferRequestUserLoginToken), long? offerId = default(long?), string secretHash = default(string), BackToWipMyOfferRequestDeviceStruct deviceStruct = default(BackToWipMyOfferRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            OfferId = offerId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public BackToWipMyOfferRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Nullable so an instance built without an id serializes "offerId": null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public BackToWipMyOfferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

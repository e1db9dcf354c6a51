/*
 * Forms the request body that identifies one of the caller's offers by id, with the login token, a
 * secret hash and device data under camelCase JSON names. The first constructor converts the
 * app-side token and device objects into this request's nested types. The optional-argument
 * constructor assigns whatever it receives, leaving omitted values null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class DeleteMyOfferRequest
    {
        /// <summary>
        /// Both userLoginToken and deviceStruct are dereferenced without checks, so null for either
        /// throws NullReferenceException. offerId is a plain long, so OfferId always has a value;
        /// for example, 42 is sent as "offerId": 42.
        /// </summary>
        public DeleteMyOfferRequest(UserLoginToken userLoginToken, long offerId, string secretHash, DeviceStruct deviceStruct)
        {
            this.UserLoginToken = new DeleteMyOfferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            OfferId = offerId;
            SecretHash = secretHash;
            // Six fields are copied by name into a new DeleteMyOfferRequestDeviceStruct.
            this.DeviceStruct = new DeleteMyOfferRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the DeleteMyOfferRequest class.
        /// </summary>
        public DeleteMyOfferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DeleteMyOfferRequest class.
        /// </summary>
        public DeleteMyOfferRequest(DeleteMyOfferRequestUserLoginToken userLoginToken = default(DeleteMyOfferRequestUserLoginToken), long? offerId = default(long?), string secretHash = default(string), DeleteMyOfferRequestDeviceStruct deviceStruct = default(DeleteMyOfferRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            OfferId = offerId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public DeleteMyOfferRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Nullable, so a request built without an id is sent as "offerId": null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public DeleteMyOfferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

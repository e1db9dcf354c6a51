/*
 * Forms the request that deletes a card by id, sent with the login token, a secret hash and device
 * data under camelCase JSON names. The first constructor requires both the token and the device
 * objects and converts them into this request's nested types. The optional-argument constructor
 * stores each argument as given.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class DeleteCardRequest
    {
        /// <summary>
        /// There is no null check on userLoginToken or deviceStruct, so either being null throws
        /// NullReferenceException. cardId is a plain long; for example, 3 becomes "cardId": 3.
        /// </summary>
        public DeleteCardRequest(UserLoginToken userLoginToken, long cardId, string secretHash, DeviceStruct deviceStruct)
        {
            this.UserLoginToken = new DeleteCardRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            SecretHash = secretHash;
            CardId = cardId;
            // Copies the six device fields by name into a new request-specific object.
            this.DeviceStruct = new DeleteCardRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the DeleteCardRequest class.
        /// </summary>
        public DeleteCardRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DeleteCardRequest class.
        /// </summary>
        public DeleteCardRequest(DeleteCardRequestUserLoginToken userLoginToken = default(DeleteCardRequestUserLoginToken), long? cardId = default(long?), string secretHash = default(string), DeleteCardRequestDeviceStruct deviceStruct = default(DeleteCardRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            CardId = cardId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public DeleteCardRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Nullable so an instance built without a card id serializes "cardId": null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "cardId")]
        public long? CardId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public DeleteCardRequestDeviceStruct DeviceStruct { get; set; }
    }
}

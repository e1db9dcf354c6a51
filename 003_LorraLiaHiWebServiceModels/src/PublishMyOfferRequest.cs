/*
 * Builds the JSON body for publishing an offer: login token, offer id, secret hash and device
 * data. The first constructor reads both the token and the device argument without null checks, so
 * on that path both must be non-null. The all-optional constructor takes values that are already
 * converted and accepts nulls.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class PublishMyOfferRequest
    {
        /// <summary>
        /// Initializes a new instance of the PublishMyOfferRequest class.
        /// </summary>
        public PublishMyOfferRequest(UserLoginToken userLoginToken, long offerId, string secretHash, DeviceStruct deviceStruct)
        {
            // A null userLoginToken throws NullReferenceException here, before any property is
            // set.
            UserLoginToken = new PublishMyOfferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The long widens to long?, so OfferId always holds a value on this path.
            OfferId = offerId;
            SecretHash = secretHash;
            // All six device fields are copied, Location included.
            DeviceStruct = new PublishMyOfferRequestDeviceStruct()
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
        /// Initializes a new instance of the PublishMyOfferRequest class.
        /// </summary>
        public PublishMyOfferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PublishMyOfferRequest class.
        /// </summary>
        public PublishMyOfferRequest(PublishMyOfferRequestUserLoginToken userLoginToken = default(PublishMyOfferRequestUserLoginToken), long? offerId = default(long?), string secretHash = default(string), PublishMyOfferRequestDeviceStruct deviceStruct = default(PublishMyOfferRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            // Passing null for offerId leaves it unset, which the first constructor cannot do.
            OfferId = offerId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public PublishMyOfferRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public PublishMyOfferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

/*
 * Builds the JSON body for saving one image of an offer: login token, offer id, image id, Base64
 * image text, secret hash and device data. The first constructor converts the token and widens the
 * numeric ids to nullable types. It leaves DeviceStruct unset. The all-optional constructor takes
 * request-specific values directly and allows any part to be null.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class SaveMyOfferImageRequest
    {
        /// <summary>
        /// Initializes a new instance of the SaveMyOfferImageRequest class.
        /// </summary>
        public SaveMyOfferImageRequest(UserLoginToken userLoginToken, long offer, int imageId, string imageBase64, string secretHash)
        {
            // A null userLoginToken throws NullReferenceException here, because the token is read
            // without a check.
            UserLoginToken = new SaveMyOfferImageRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The parameter named offer carries the offer id and is stored in OfferId.
            OfferId = offer;
            // The int widens to int?; for example, 3 serializes as "imageId": 3.
            ImageId = imageId;
            // The string is stored unchanged; no encoding or format check happens here, so callers
            // must already pass Base64 text.
            ImageBase64 = imageBase64;
            SecretHash = secretHash;

        }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferImageRequest class.
        /// </summary>
        public SaveMyOfferImageRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferImageRequest class.
        /// </summary>
        public SaveMyOfferImageRequest(SaveMyOfferImageRequestUserLoginToken userLoginToken = default(SaveMyOfferImageRequestUserLoginToken), long? offerId = default(long?), int? imageId = default(int?), string imageBase64 = default(string), string secretHash = default(string), SaveMyOfferImageRequestDeviceStruct deviceStruct = default(SaveMyOfferImageRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            OfferId = offerId;
            ImageId = imageId;
            ImageBase64 = imageBase64;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public SaveMyOfferImageRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "imageId")]
        public int? ImageId { get; set; }

        [JsonProperty(PropertyName = "imageBase64")]
        public string ImageBase64 { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public SaveMyOfferImageRequestDeviceStruct DeviceStruct { get; set; }
    }
}

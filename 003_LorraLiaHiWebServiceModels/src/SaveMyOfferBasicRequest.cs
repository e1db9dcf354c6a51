/*
 * Holds the JSON body for saving an offer's basic data: login token, an offer payload already in
 * the request-specific type, secret hash and device data. The first constructor converts only the
 * token and leaves DeviceStruct null. The all-optional constructor takes every part directly.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class SaveMyOfferBasicRequest
    {
        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicRequest class.
        /// </summary>
        public SaveMyOfferBasicRequest(UserLoginToken userLoginToken, SaveMyOfferBasicRequestOffer offer, string secretHash)
        {
            // The token is read without a null check, so a null userLoginToken throws
            // NullReferenceException.
            this.UserLoginToken = new SaveMyOfferBasicRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // The offer object is assigned as is, and a null offer leaves the property null.
            this.Offer = offer;
            this.SecretHash = secretHash;

        }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicRequest class.
        /// </summary>
        public SaveMyOfferBasicRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicRequest class.
        /// </summary>
        public SaveMyOfferBasicRequest(SaveMyOfferBasicRequestUserLoginToken userLoginToken = default(SaveMyOfferBasicRequestUserLoginToken), SaveMyOfferBasicRequestOffer offer = default(SaveMyOfferBasicRequestOffer), string secretHash = default(string), SaveMyOfferBasicRequestDeviceStruct deviceStruct = default(SaveMyOfferBasicRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            Offer = offer;
            SecretHash = secretHash;
            // Device data can be supplied only on this path or through the setter.
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public SaveMyOfferBasicRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offer")]
        public SaveMyOfferBasicRequestOffer Offer { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public SaveMyOfferBasicRequestDeviceStruct DeviceStruct { get; set; }
    }
}

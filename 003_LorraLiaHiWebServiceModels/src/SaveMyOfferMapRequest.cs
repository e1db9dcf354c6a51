using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Carries the JSON body for saving an offer's map data: login token, a map-specific offer
    /// payload, secret hash and device data. The first constructor converts a non-null token,
    /// stores the offer and hash, and leaves DeviceStruct null. The all-optional constructor fills
    /// every property from request-specific values.
    /// </summary>
    public class SaveMyOfferMapRequest
    {
        /// <summary>
        /// Initializes a new instance of the SaveMyOfferMapRequest class.
        /// </summary>
        public SaveMyOfferMapRequest(UserLoginToken userLoginToken, SaveMyOfferMapRequestOffer offer, string secretHash)
        {
            // Unlike the basic and image requests, a null token is accepted here and leaves
            // UserLoginToken unset.
            if (userLoginToken != null)
            {
                UserLoginToken = new SaveMyOfferMapRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            // The offer is assigned as given; a null offer yields a null offer property.
            Offer = offer;
            SecretHash = secretHash;

        }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferMapRequest class.
        /// </summary>
        public SaveMyOfferMapRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferMapRequest class.
        /// </summary>
        public SaveMyOfferMapRequest(SaveMyOfferMapRequestUserLoginToken userLoginToken = default(SaveMyOfferMapRequestUserLoginToken), SaveMyOfferMapRequestOffer offer = default(SaveMyOfferMapRequestOffer), string secretHash = default(string), SaveMyOfferMapRequestDeviceStruct deviceStruct = default(SaveMyOfferMapRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            Offer = offer;
            SecretHash = secretHash;
            // This is the only constructor that can set DeviceStruct; otherwise the setter must be
            // used.
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public SaveMyOfferMapRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offer")]
        public SaveMyOfferMapRequestOffer Offer { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public SaveMyOfferMapRequestDeviceStruct DeviceStruct { get; set; }
    }
}

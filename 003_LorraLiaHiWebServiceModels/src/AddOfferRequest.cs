/*
 * Packs a new offer, the caller's login token, a secret hash and device data into one JSON request
 * body with camelCase names. The first constructor converts the app-side token and stores the
 * offer argument as passed, without setting DeviceStruct. The optional-argument constructor sets
 * all four properties.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class AddOfferRequest
    {
        /// <summary>
        /// Unlike most of the neighbouring requests, userLoginToken is not null-checked here.
        /// Passing null throws NullReferenceException on the first line, before NewOffer or
        /// SecretHash is assigned.
        /// </summary>
        public AddOfferRequest(UserLoginToken userLoginToken, AddOfferRequestNewOffer newOffer, string secretHash)
        {
            this.UserLoginToken = new AddOfferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            NewOffer = newOffer;
            SecretHash = secretHash;
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferRequest class.
        /// </summary>
        public AddOfferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferRequest class.
        /// </summary>
        public AddOfferRequest(AddOfferRequestUserLoginToken userLoginToken = default(AddOfferRequestUserLoginToken), AddOfferRequestNewOffer newOffer = default(AddOfferRequestNewOffer), string secretHash = default(string), AddOfferRequestDeviceStruct deviceStruct = default(AddOfferRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            NewOffer = newOffer;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public AddOfferRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Typed as the request-specific AddOfferRequestNewOffer, so callers must build that type
        /// themselves. None of the constructors convert it.
        /// </summary>
        [JsonProperty(PropertyName = "newOffer")]
        public AddOfferRequestNewOffer NewOffer { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public AddOfferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

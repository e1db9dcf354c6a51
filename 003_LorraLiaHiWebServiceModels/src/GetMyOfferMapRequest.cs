/*
 * Request model naming one offer by id along with a login token and a hash, serialized by
 * Newtonsoft. The first constructor converts an optional app-side token and never sets
 * DeviceStruct. The other constructors assign prepared values or nothing.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyOfferMapRequest
    {
        /// <summary>
        /// This method initialize the GetMyOfferMapRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyOfferMapRequest(UserLoginToken userLoginToken, long offerId, string secretHash)
        {
            // A null token leaves UserLoginToken null. Otherwise UserId, UserToken and LanguageKey
            // are copied into a new request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetMyOfferMapRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // The long offerId becomes a long? that is always set here, while DeviceStruct stays
            // null.
            this.OfferId = offerId;
            this.SecretHash = secretHash;
        }

        /// <summary>
        /// new GetMyOfferMapRequest() binds here, so no property is set.
        /// </summary>
        public GetMyOfferMapRequest()
        {
        }

        /// <summary>
        /// Every argument is assigned as given, and offerId may be null.
        /// </summary>
        public GetMyOfferMapRequest(GetMyOfferMapRequestUserLoginToken userLoginToken = default(GetMyOfferMapRequestUserLoginToken), long? offerId = default(long?), string secretHash = default(string), GetMyOfferMapRequestDeviceStruct deviceStruct = default(GetMyOfferMapRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.OfferId = offerId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyOfferMapRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyOfferMapRequestDeviceStruct DeviceStruct { get; set; }
    }
}

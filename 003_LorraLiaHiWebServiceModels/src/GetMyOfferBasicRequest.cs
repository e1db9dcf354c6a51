/*
 * Request model naming one offer by id together with a login token and a hash, serialized by
 * Newtonsoft. The first constructor converts the app-side token and leaves DeviceStruct null. The
 * all-optional constructor assigns prepared values, including a device object.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyOfferBasicRequest
    {
        /// <summary>
        /// This method initialize the GetMyOfferBasicRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyOfferBasicRequest(UserLoginToken userLoginToken, long offerId, string secretHash)
        {
                        // userLoginToken must not be null here, because its members are read with
                        // no check first. A null token throws NullReferenceException.
                        this.UserLoginToken =  new GetMyOfferBasicRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // offerId is widened to long?, so OfferId is always set on this path, while
            // DeviceStruct is left null.
            this.OfferId = offerId;
            this.SecretHash = secretHash;
        }

        /// <summary>
        /// new GetMyOfferBasicRequest() resolves here, leaving all four properties null.
        /// </summary>
        public GetMyOfferBasicRequest()
        {
        }

        /// <summary>
        /// Assigns each argument as given. offerId may be null here.
        /// </summary>
        public GetMyOfferBasicRequest(GetMyOfferBasicRequestUserLoginToken userLoginToken = default(GetMyOfferBasicRequestUserLoginToken), long? offerId = default(long?), string secretHash = default(string), GetMyOfferBasicRequestDeviceStruct deviceStruct = default(GetMyOfferBasicRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.OfferId = offerId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyOfferBasicRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyOfferBasicRequestDeviceStruct DeviceStruct { get; set; }
    }
}

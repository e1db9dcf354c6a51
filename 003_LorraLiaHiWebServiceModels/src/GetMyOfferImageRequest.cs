/*
 * Request model naming an offer and one of its images by number, along with a login token and a
 * hash, written to JSON by Newtonsoft. The first constructor converts an optional app-side token.
 * The all-optional constructor assigns prepared values, including a device object. The
 * parameterless constructor leaves all properties null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;


    public class GetMyOfferImageRequest
    {
        /// <summary>
        /// This method initialize the GetMyOfferImageRequest data structure to be used
        /// as request.
        /// </summary>
        public GetMyOfferImageRequest(UserLoginToken userLoginToken, long offerId, int imageId, string secretHash)
        {
                        // A null userLoginToken (signed out) is sent as none; published offers' images are public.
                        // DeviceStruct stays null with this constructor.
                        if (userLoginToken != null)
                        this.UserLoginToken =  new GetMyOfferImageRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
                        // offerId is widened to long? and imageId to int?, so both are always set
                        // on this path.
                        this.OfferId = offerId;
            this.ImageId = imageId;
            this.SecretHash = secretHash;
        }

        /// <summary>
        /// Bound by new GetMyOfferImageRequest(), with every property left null.
        /// </summary>
        public GetMyOfferImageRequest()
        {
        }

        /// <summary>
        /// The only constructor that sets DeviceStruct. Here offerId and imageId may also be null.
        /// </summary>
        public GetMyOfferImageRequest(GetMyOfferImageRequestUserLoginToken userLoginToken = default(GetMyOfferImageRequestUserLoginToken), long? offerId = default(long?), int? imageId = default(int?), string secretHash = default(string), GetMyOfferImageRequestDeviceStruct deviceStruct = default(GetMyOfferImageRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.OfferId = offerId;
            this.ImageId = imageId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Under default serializer settings, a null token is written as JSON null rather than left
        /// out.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public GetMyOfferImageRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        /// <summary>
        /// ImageId is an int?, unlike the long? ids, so it holds values only up to 2147483647.
        /// </summary>
        [JsonProperty(PropertyName = "imageId")]
        public int? ImageId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetMyOfferImageRequestDeviceStruct DeviceStruct { get; set; }
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do utworzenia nowej oceny
    /// </summary>
    public class SendFeedbackRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SendFeedbackRequest class.
        /// </summary>
        public SendFeedbackRequest(UserLoginToken userLoginToken, RateDto rate, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null. The other fields are still filled in.
            if (userLoginToken != null)
            {
                // This copies the caller's token into the endpoint's own token type, so later
                // changes to the caller's token do not reach this request.
                UserLoginToken = new SendFeedbackRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            // rate is read without a null check, so a null rate throws here. The 17 values are
            // passed by position, so their order has to match the SendFeedbackRequestRateDto
            // constructor exactly.
            RateDto = new SendFeedbackRequestRateDto(rate.RateId, rate.OfferTicketId, rate.OfferId, rate.RatedUserId, rate.RatingUserId, rate.RatingUserName, rate.RatingUserBirthDate, rate.RatingUserPositiveRate, rate.RatingUserNegativeRate, rate.NegativeRate, rate.PositiveRate, rate.IsDeleted, rate.Description, rate.Answer, rate.RateAsHost, rate.CreateStamp, rate.OfferTitle);
            SecretHash = secretHash;
            // This is a positional call with the order Name, Ip, Os, Info, AppVersion, Location,
            // unlike the named initialisers in the other requests. Several of these may be
            // strings, so a swap would still compile. A null deviceStruct throws here.
            DeviceStruct = new SendFeedbackRequestDeviceStruct(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, deviceStruct.Location);
        }

        /// <summary>
        /// Initializes a new instance of the SendFeedbackRequest class.
        /// </summary>
        public SendFeedbackRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SendFeedbackRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="rateDto">Ocena do utworzenia.</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SendFeedbackRequest(SendFeedbackRequestUserLoginToken userLoginToken = default(SendFeedbackRequestUserLoginToken), SendFeedbackRequestRateDto rateDto = default(SendFeedbackRequestRateDto), string secretHash = default(string), SendFeedbackRequestDeviceStruct deviceStruct = default(SendFeedbackRequestDeviceStruct))
        {
            // Every argument defaults to null. The objects are stored by reference, not copied.
            UserLoginToken = userLoginToken;
            RateDto = rateDto;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SendFeedbackRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets ocena do utworzenia.
        /// </summary>
        [JsonProperty(PropertyName = "rateDto")]
        public SendFeedbackRequestRateDto RateDto { get; set; }

        /// <summary>
        /// Gets or sets hash sekretu przesłanego z serwera.
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        /// <summary>
        /// Gets or sets klasa zawierająca informacje o urządzeniu, z którego
        /// pochodzi zapytanie.
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public SendFeedbackRequestDeviceStruct DeviceStruct { get; set; }

    }
}

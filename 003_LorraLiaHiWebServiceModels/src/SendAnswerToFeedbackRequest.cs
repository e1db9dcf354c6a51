namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request for endpoint  wysyłania wiadomości w ramach oceny
    /// </summary>
    public class SendAnswerToFeedbackRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SendAnswerToFeedbackRequest class.
        /// </summary>
        public SendAnswerToFeedbackRequest(UserLoginToken userLoginToken, long rateId, string answer, string secretHash, DeviceStruct deviceStruct)
        {
            // The token is copied into the endpoint's own token type only when one is given. With
            // a null token, UserLoginToken stays null and the request carries no user.
            if (userLoginToken != null)
            {
                // This copies the three fields into a new object, so later changes to the caller's
                // token do not reach this request.
                UserLoginToken = new SendAnswerToFeedbackRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            // A non-nullable rateId is stored in a nullable property, so this constructor always
            // sends a value. Only the parameterised constructor below can leave it null.
            RateId = rateId;
            Answer = answer;
            SecretHash = secretHash;
            // deviceStruct is read without a null check. A null argument throws
            // NullReferenceException here, after the token and other fields are already set.
            DeviceStruct = new SendAnswerToFeedbackRequestDeviceStruct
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
        /// Initializes a new instance of the SendAnswerToFeedbackRequest class.
        /// </summary>
        public SendAnswerToFeedbackRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SendAnswerToFeedbackRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="rateId">Id oceny.</param>
        /// <param name="answer">Odpowiedź tworząca.</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SendAnswerToFeedbackRequest(SendAnswerToFeedbackRequestUserLoginToken userLoginToken = default(SendAnswerToFeedbackRequestUserLoginToken), long? rateId = default(long?), string answer = default(string), string secretHash = default(string), SendAnswerToFeedbackRequestDeviceStruct deviceStruct = default(SendAnswerToFeedbackRequestDeviceStruct))
        {
            // Every argument defaults to null, so any field not passed stays unset. The token and
            // device objects are stored by reference, not copied.
            UserLoginToken = userLoginToken;
            RateId = rateId;
            Answer = answer;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SendAnswerToFeedbackRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets id oceny.
        /// </summary>
        [JsonProperty(PropertyName = "rateId")]
        public long? RateId { get; set; }

        /// <summary>
        /// Gets or sets odpowiedź tworząca.
        /// </summary>
        [JsonProperty(PropertyName = "answer")]
        public string Answer { get; set; }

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
        public SendAnswerToFeedbackRequestDeviceStruct DeviceStruct { get; set; }

    }
}

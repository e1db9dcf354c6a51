namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do edycji rekomendacji
    /// </summary>
    public class SetRecommendationRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetRecommendationRequest class.
        /// </summary>
        public SetRecommendationRequest(UserLoginToken userLoginToken, long? userId, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null. The target user id is still set.
            if (userLoginToken != null)
            {
                // UserId here comes from the login token and is separate from the userId parameter
                // stored below.
                UserLoginToken = new SetRecommendationRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // This id can be null even in this constructor, because the parameter is long?.
            UserId = userId;
            // A null deviceStruct throws NullReferenceException here, because it is not checked.
            DeviceStruct = new SetRecommendationRequestDeviceStruct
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
        /// Initializes a new instance of the SetRecommendationRequest class.
        /// </summary>
        public SetRecommendationRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetRecommendationRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="userId">Id użytkownika</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetRecommendationRequest(SetRecommendationRequestUserLoginToken userLoginToken = default(SetRecommendationRequestUserLoginToken), long? userId = default(long?), string secretHash = default(string), SetRecommendationRequestDeviceStruct deviceStruct = default(SetRecommendationRequestDeviceStruct))
        {
            // Every argument defaults to null. The objects are stored by reference.
            UserLoginToken = userLoginToken;
            UserId = userId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetRecommendationRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets id użytkownika
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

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
        public SetRecommendationRequestDeviceStruct DeviceStruct { get; set; }

    }
}

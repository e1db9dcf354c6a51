namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do zmiany parametrów karty po id usera logującego się oraz
    /// danymi
    /// </summary>
    public class SetCardParamsRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetCardParamsRequest class.
        /// </summary>
        public SetCardParamsRequest(UserLoginToken userLoginToken, bool isEnabled, long cardId, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null. The card fields are still set.
            if (userLoginToken != null)
            {
                // This copies UserId, UserToken and LanguageKey into the endpoint's own token
                // type.
                UserLoginToken = new SetCardParamsRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // isEnabled and cardId are non-nullable parameters stored in nullable properties.
            // Through this constructor, both are always present in the request.
            IsEnabled = isEnabled;
            CardId = cardId;
            // A null deviceStruct throws NullReferenceException here, because it is not checked.
            DeviceStruct = new SetCardParamsRequestDeviceStruct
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
        /// Initializes a new instance of the SetCardParamsRequest class.
        /// </summary>
        public SetCardParamsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetCardParamsRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="isEnabled">Flaga określająca czy karta ma być
        /// aktywna</param>
        /// <param name="cardId">Id karty do zmiany.</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetCardParamsRequest(SetCardParamsRequestUserLoginToken userLoginToken = default(SetCardParamsRequestUserLoginToken), bool? isEnabled = default(bool?), long? cardId = default(long?), string secretHash = default(string), SetCardParamsRequestDeviceStruct deviceStruct = default(SetCardParamsRequestDeviceStruct))
        {
            // Through this constructor, IsEnabled and CardId may be left null, which the
            // convenience constructor above never produces.
            UserLoginToken = userLoginToken;
            IsEnabled = isEnabled;
            CardId = cardId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetCardParamsRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets flaga określająca czy karta ma być aktywna
        /// </summary>
        [JsonProperty(PropertyName = "isEnabled")]
        public bool? IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets id karty do zmiany.
        /// </summary>
        [JsonProperty(PropertyName = "cardId")]
        public long? CardId { get; set; }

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
        public SetCardParamsRequestDeviceStruct DeviceStruct { get; set; }

    }
}

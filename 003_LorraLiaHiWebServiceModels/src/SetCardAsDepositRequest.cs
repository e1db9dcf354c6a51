namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do ustawienia karty jako depozytowej po id usera logującego się
    /// oraz danymi
    /// </summary>
    public class SetCardAsDepositRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetCardAsDepositRequest class.
        /// </summary>
        public SetCardAsDepositRequest(UserLoginToken userLoginToken, long? cardId, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null and the card id and hash are still
            // sent.
            if (userLoginToken != null)
            {
                // The caller's token is copied into a new object of the endpoint's token type.
                UserLoginToken = new SetCardAsDepositRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // cardId is nullable here too, so this constructor can also send a request with no
            // card id.
            CardId = cardId;
            // deviceStruct is dereferenced unchecked, so a null argument throws
            // NullReferenceException.
            DeviceStruct = new SetCardAsDepositRequestDeviceStruct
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
        /// Initializes a new instance of the SetCardAsDepositRequest class.
        /// </summary>
        public SetCardAsDepositRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetCardAsDepositRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="cardId">Id karty do zmiany.</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetCardAsDepositRequest(SetCardAsDepositRequestUserLoginToken userLoginToken = default(SetCardAsDepositRequestUserLoginToken), long? cardId = default(long?), string secretHash = default(string), SetCardAsDepositRequestDeviceStruct deviceStruct = default(SetCardAsDepositRequestDeviceStruct))
        {
            // Every argument defaults to null. The objects are stored by reference.
            UserLoginToken = userLoginToken;
            CardId = cardId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetCardAsDepositRequestUserLoginToken UserLoginToken { get; set; }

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
        public SetCardAsDepositRequestDeviceStruct DeviceStruct { get; set; }

    }
}

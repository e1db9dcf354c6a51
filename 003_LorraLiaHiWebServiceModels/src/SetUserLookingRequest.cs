namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do ustawienia czy user szuka ofert
    /// </summary>
    public class SetUserLookingRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetUserLookingRequest class.
        /// </summary>
        public SetUserLookingRequest(UserLoginToken userLoginToken, long userId, bool newValue, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null. The user id and new value are still
            // set.
            if (userLoginToken != null)
            {
                // The token's UserId is sent separately from the UserId property set below.
                // Nothing here checks that the two ids match.
                UserLoginToken = new SetUserLookingRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            UserId = userId;
            // Both userId and newValue are non-nullable here, so this constructor always sends
            // both.
            NewValue = newValue;
            // deviceStruct is read without a null check, so a null argument throws
            // NullReferenceException.
            DeviceStruct = new SetUserLookingRequestDeviceStruct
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
        /// Initializes a new instance of the SetUserLookingRequest class.
        /// </summary>
        public SetUserLookingRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetUserLookingRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="userId">Id usera dla którego ma być ustawiony
        /// parametr</param>
        /// <param name="newValue">Nowa wartość parametru</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetUserLookingRequest(SetUserLookingRequestUserLoginToken userLoginToken = default(SetUserLookingRequestUserLoginToken), long? userId = default(long?), bool? newValue = default(bool?), string secretHash = default(string), SetUserLookingRequestDeviceStruct deviceStruct = default(SetUserLookingRequestDeviceStruct))
        {
            // Every argument defaults to null. Through this constructor, UserId and NewValue may
            // be left unset.
            UserLoginToken = userLoginToken;
            UserId = userId;
            NewValue = newValue;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetUserLookingRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets id usera dla którego ma być ustawiony parametr
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        /// <summary>
        /// Gets or sets nową wartość parametru
        /// </summary>
        [JsonProperty(PropertyName = "newValue")]
        public bool? NewValue { get; set; }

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
        public SetUserLookingRequestDeviceStruct DeviceStruct { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do edycji dostępności płatności z zewnątrz i z salda apki
    /// </summary>
    public class SetPaymentByOnlineRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetPaymentByOnlineRequest class.
        /// </summary>
        public SetPaymentByOnlineRequest(UserLoginToken userLoginToken, bool isEnabled, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null and the flag is still set.
            if (userLoginToken != null)
            {
                // The caller's token is copied into a new object of the endpoint's own token type.
                UserLoginToken = new SetPaymentByOnlineRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // The flag is always present when built through this constructor, since the parameter
            // is non-nullable.
            IsEnabled = isEnabled;
            // deviceStruct is read without a null check, so a null argument throws
            // NullReferenceException.
            DeviceStruct = new SetPaymentByOnlineRequestDeviceStruct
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
        /// Initializes a new instance of the SetPaymentByOnlineRequest class.
        /// </summary>
        public SetPaymentByOnlineRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetPaymentByOnlineRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="isEnabled">Flaga określająca czy włączona jest
        /// dostępność płatności z zewnątrz</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetPaymentByOnlineRequest(SetPaymentByOnlineRequestUserLoginToken userLoginToken = default(SetPaymentByOnlineRequestUserLoginToken), bool? isEnabled = default(bool?), string secretHash = default(string), SetPaymentByOnlineRequestDeviceStruct deviceStruct = default(SetPaymentByOnlineRequestDeviceStruct))
        {
            // Every argument defaults to null, so IsEnabled may be left unset here.
            UserLoginToken = userLoginToken;
            IsEnabled = isEnabled;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetPaymentByOnlineRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets flaga określająca czy włączona jest dostępność
        /// płatności z zewnątrz
        /// </summary>
        [JsonProperty(PropertyName = "isEnabled")]
        public bool? IsEnabled { get; set; }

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
        public SetPaymentByOnlineRequestDeviceStruct DeviceStruct { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do edycji dostępności płatności z zewnątrz i z salda apki
    /// </summary>
    public class SetPaymentByBalanceRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetPaymentByBalanceRequest class.
        /// </summary>
        public SetPaymentByBalanceRequest(UserLoginToken userLoginToken, bool isEnabled, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null and the flag is still set.
            if (userLoginToken != null)
            {
                // The caller's token is copied into a new object of the endpoint's own token type.
                UserLoginToken = new SetPaymentByBalanceRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // A non-nullable flag goes into a nullable property, so this constructor always sends
            // true or false, never null.
            IsEnabled = isEnabled;
            // A null deviceStruct throws NullReferenceException here, because it is not checked.
            DeviceStruct = new SetPaymentByBalanceRequestDeviceStruct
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
        /// Initializes a new instance of the SetPaymentByBalanceRequest class.
        /// </summary>
        public SetPaymentByBalanceRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetPaymentByBalanceRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="isEnabled">Flaga określająca czy włączona jest
        /// dostępność płatności z salda apki</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetPaymentByBalanceRequest(SetPaymentByBalanceRequestUserLoginToken userLoginToken = default(SetPaymentByBalanceRequestUserLoginToken), bool? isEnabled = default(bool?), string secretHash = default(string), SetPaymentByBalanceRequestDeviceStruct deviceStruct = default(SetPaymentByBalanceRequestDeviceStruct))
        {
            // Through this constructor, IsEnabled may be left null. The convenience constructor
            // above cannot produce that.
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
        public SetPaymentByBalanceRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets flaga określająca czy włączona jest dostępność
        /// płatności z salda apki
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
        public SetPaymentByBalanceRequestDeviceStruct DeviceStruct { get; set; }

    }
}

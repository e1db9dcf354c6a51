namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do ustawiania parametrów chatu
    /// </summary>
    public class SetChatSettingsRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetChatSettingsRequest class.
        /// </summary>
        public SetChatSettingsRequest(UserLoginToken userLoginToken, bool notificationPushIsEnabled, bool soundOnNotificationPushIsEnabled, bool showNotificationInAppIsEnabled, int? deleteMessagesAfterDays, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null. The chat settings are still set.
            if (userLoginToken != null)
            {
                // The caller's token is copied into a new object of the endpoint's token type.
                UserLoginToken = new SetChatSettingsRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // The three notification flags are non-nullable here, so this constructor always sends
            // all three.
            NotificationPushIsEnabled = notificationPushIsEnabled;
            SoundOnNotificationPushIsEnabled = soundOnNotificationPushIsEnabled;
            ShowNotificationInAppIsEnabled = showNotificationInAppIsEnabled;
            // This is the only setting that stays nullable in the convenience constructor. A null
            // is passed through and stored as null, not as zero. The name suggests a count of
            // days, but no range is checked here, so zero or negative values pass unchanged.
            DeleteMessagesAfterDays = deleteMessagesAfterDays;
            // deviceStruct is read without a null check, so a null argument throws
            // NullReferenceException.
            DeviceStruct = new SetChatSettingsRequestDeviceStruct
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
        /// Initializes a new instance of the SetChatSettingsRequest class.
        /// </summary>
        public SetChatSettingsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetChatSettingsRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="notificationPushIsEnabled">Flaga określająca czy
        /// włączone powiadomienia pushowe dla chatu</param>
        /// <param name="soundOnNotificationPushIsEnabled">Flaga określająca
        /// czy włączony dźwięk na powiadomieniach pushowych dla chatu</param>
        /// <param name="showNotificationInAppIsEnabled">Flaga określająca czy
        /// włączone powiadomienia in app dla chatu</param>
        /// <param name="deleteMessagesAfterDays">Czas usuwania wiadomości jeżeli
        /// brak czatu</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetChatSettingsRequest(SetChatSettingsRequestUserLoginToken userLoginToken = default(SetChatSettingsRequestUserLoginToken), bool? notificationPushIsEnabled = default(bool?), bool? soundOnNotificationPushIsEnabled = default(bool?), bool? showNotificationInAppIsEnabled = default(bool?), int? deleteMessagesAfterDays = default(int?), string secretHash = default(string), SetChatSettingsRequestDeviceStruct deviceStruct = default(SetChatSettingsRequestDeviceStruct))
        {
            // Every argument defaults to null. In this constructor any of the three flags may stay
            // unset, as well as the day count.
            UserLoginToken = userLoginToken;
            NotificationPushIsEnabled = notificationPushIsEnabled;
            SoundOnNotificationPushIsEnabled = soundOnNotificationPushIsEnabled;
            ShowNotificationInAppIsEnabled = showNotificationInAppIsEnabled;
            DeleteMessagesAfterDays = deleteMessagesAfterDays;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetChatSettingsRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets flaga określająca czy włączone powiadomienia pushowe
        /// dla chatu
        /// </summary>
        [JsonProperty(PropertyName = "notificationPushIsEnabled")]
        public bool? NotificationPushIsEnabled { get; set; }

        /// <summary>
        /// Gets or sets flaga określająca czy włączony dźwięk na powiadomieniach
        /// pushowych dla chatu
        /// </summary>
        [JsonProperty(PropertyName = "soundOnNotificationPushIsEnabled")]
        public bool? SoundOnNotificationPushIsEnabled { get; set; }

        /// <summary>
        /// Gets or sets flaga określająca czy włączone powiadomienia in app dla
        /// chatu
        /// </summary>
        [JsonProperty(PropertyName = "showNotificationInAppIsEnabled")]
        public bool? ShowNotificationInAppIsEnabled { get; set; }

        /// <summary>
        /// Gets or sets czas usuwania wiadomości jeżeli brak czatu
        /// </summary>
        [JsonProperty(PropertyName = "deleteMessagesAfterDays")]
        public int? DeleteMessagesAfterDays { get; set; }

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
        public SetChatSettingsRequestDeviceStruct DeviceStruct { get; set; }

    }
}

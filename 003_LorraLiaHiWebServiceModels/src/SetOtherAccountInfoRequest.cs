namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do edycji danych dotyczących konta w social media oraz opisu
    /// profilu
    /// </summary>
    public class SetOtherAccountInfoRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetOtherAccountInfoRequest class.
        /// </summary>
        public SetOtherAccountInfoRequest(UserLoginToken userLoginToken, string urlToTikTok, string urlToInstagram, string urlToFacebook, string description, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null. The profile fields are still set.
            if (userLoginToken != null)
            {
                // Only UserId, UserToken and LanguageKey are copied from the caller's token.
                UserLoginToken = new SetOtherAccountInfoRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // The three URLs and the description are stored as given. No format, length or null
            // check is made here, so null or empty strings pass through to the request unchanged.
            UrlToTikTok = urlToTikTok;
            UrlToInstagram = urlToInstagram;
            UrlToFacebook = urlToFacebook;
            Description = description;
            // deviceStruct is dereferenced without a check, so a null argument throws
            // NullReferenceException after the text fields are already set.
            DeviceStruct = new SetOtherAccountInfoRequestDeviceStruct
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
        /// Initializes a new instance of the SetOtherAccountInfoRequest class.
        /// </summary>
        public SetOtherAccountInfoRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetOtherAccountInfoRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="urlToTikTok">Adres tik tok</param>
        /// <param name="urlToInstagram">Adres instagram</param>
        /// <param name="urlToFacebook">Adres facebook</param>
        /// <param name="description">Opis profilu</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetOtherAccountInfoRequest(SetOtherAccountInfoRequestUserLoginToken userLoginToken = default(SetOtherAccountInfoRequestUserLoginToken), string urlToTikTok = default(string), string urlToInstagram = default(string), string urlToFacebook = default(string), string description = default(string), string secretHash = default(string), SetOtherAccountInfoRequestDeviceStruct deviceStruct = default(SetOtherAccountInfoRequestDeviceStruct))
        {
            // Every argument defaults to null, so any link or the description that is not passed
            // stays null.
            UserLoginToken = userLoginToken;
            UrlToTikTok = urlToTikTok;
            UrlToInstagram = urlToInstagram;
            UrlToFacebook = urlToFacebook;
            Description = description;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetOtherAccountInfoRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets adres tik tok
        /// </summary>
        [JsonProperty(PropertyName = "urlToTikTok")]
        public string UrlToTikTok { get; set; }

        /// <summary>
        /// Gets or sets adres instagram
        /// </summary>
        [JsonProperty(PropertyName = "urlToInstagram")]
        public string UrlToInstagram { get; set; }

        /// <summary>
        /// Gets or sets adres facebook
        /// </summary>
        [JsonProperty(PropertyName = "urlToFacebook")]
        public string UrlToFacebook { get; set; }

        /// <summary>
        /// Gets or sets opis profilu
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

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
        public SetOtherAccountInfoRequestDeviceStruct DeviceStruct { get; set; }

    }
}

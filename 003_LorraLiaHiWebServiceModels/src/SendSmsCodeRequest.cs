namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do wysłania kodu SMS na nowy numer telefonu
    /// </summary>
    public class SendSmsCodeRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SendSmsCodeRequest class.
        /// </summary>
        public SendSmsCodeRequest(UserLoginToken userLoginToken, string newPhoneNumber, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null while the phone number and hash are
            // still set.
            if (userLoginToken != null)
            {
                // Only UserId, UserToken and LanguageKey are carried over from the caller's token.
                UserLoginToken = new SendSmsCodeRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // The number is passed on unchanged. No format or emptiness check is made on this
            // side.
            PhoneNumberNew = newPhoneNumber;
            // There is no null check on deviceStruct, so a null argument throws
            // NullReferenceException here.
            DeviceStruct = new SendSmsCodeRequestDeviceStruct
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
        /// Initializes a new instance of the SendSmsCodeRequest class.
        /// </summary>
        public SendSmsCodeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SendSmsCodeRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="phoneNumberNew">Nowy numer telefonu</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SendSmsCodeRequest(SendSmsCodeRequestUserLoginToken userLoginToken = default(SendSmsCodeRequestUserLoginToken), string phoneNumberNew = default(string), string secretHash = default(string), SendSmsCodeRequestDeviceStruct deviceStruct = default(SendSmsCodeRequestDeviceStruct))
        {
            // Every argument defaults to null, so a request built with no arguments has every
            // field unset.
            UserLoginToken = userLoginToken;
            PhoneNumberNew = phoneNumberNew;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SendSmsCodeRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets nowy numer telefonu
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumberNew")]
        public string PhoneNumberNew { get; set; }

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
        public SendSmsCodeRequestDeviceStruct DeviceStruct { get; set; }

    }
}

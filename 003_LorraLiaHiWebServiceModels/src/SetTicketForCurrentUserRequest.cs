namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do przypisania ticketu obecnemu userowi
    /// </summary>
    public class SetTicketForCurrentUserRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetTicketForCurrentUserRequest
        /// class.
        /// </summary>
        public SetTicketForCurrentUserRequest(UserLoginToken userLoginToken, long ticketId, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null and the ticket id is still set.
            if (userLoginToken != null)
            {
                // Only UserId, UserToken and LanguageKey are copied from the caller's token.
                UserLoginToken = new SetTicketForCurrentUserRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            // A non-nullable ticketId is stored in a nullable property, so this constructor always
            // sends an id, including zero if zero is passed.
            TicketId = ticketId;
            SecretHash = secretHash;
            // deviceStruct is dereferenced without a check, so a null argument throws
            // NullReferenceException.
            DeviceStruct = new SetTicketForCurrentUserRequestDeviceStruct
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
        /// Initializes a new instance of the SetTicketForCurrentUserRequest
        /// class.
        /// </summary>
        public SetTicketForCurrentUserRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetTicketForCurrentUserRequest
        /// class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="ticketId">Id oferty</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetTicketForCurrentUserRequest(SetTicketForCurrentUserRequestUserLoginToken userLoginToken = default(SetTicketForCurrentUserRequestUserLoginToken), long? ticketId = default(long?), string secretHash = default(string), SetTicketForCurrentUserRequestDeviceStruct deviceStruct = default(SetTicketForCurrentUserRequestDeviceStruct))
        {
            // Every argument defaults to null, so TicketId may be left unset here.
            UserLoginToken = userLoginToken;
            TicketId = ticketId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets klasa określająca usera, dla którego mają zostać
        /// parametry zmienione.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public SetTicketForCurrentUserRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets id oferty
        /// </summary>
        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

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
        public SetTicketForCurrentUserRequestDeviceStruct DeviceStruct { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do przypisania ticketu do mnie
    /// </summary>
    public class SetTicketForMeRequest 
    {
        /// <summary>
        /// Initializes a new instance of the SetTicketForMeRequest class.
        /// </summary>
        public SetTicketForMeRequest(UserLoginToken userLoginToken, long ticketId, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null and the ticket id is still set.
            if (userLoginToken != null)
            {
                // The caller's token is copied into a new object of the endpoint's own token type.
                UserLoginToken = new SetTicketForMeRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            // ticketId is non-nullable here, so the request always carries a value.
            TicketId = ticketId;
            SecretHash = secretHash;
            // A null deviceStruct throws NullReferenceException here, because it is not checked.
            DeviceStruct = new SetTicketForMeRequestDeviceStruct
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
        /// Initializes a new instance of the SetTicketForMeRequest class.
        /// </summary>
        public SetTicketForMeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetTicketForMeRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="ticketId">Id oferty</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public SetTicketForMeRequest(SetTicketForMeRequestUserLoginToken userLoginToken = default(SetTicketForMeRequestUserLoginToken), long? ticketId = default(long?), string secretHash = default(string), SetTicketForMeRequestDeviceStruct deviceStruct = default(SetTicketForMeRequestDeviceStruct))
        {
            // Every argument defaults to null. The objects are stored by reference, not copied.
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
        public SetTicketForMeRequestUserLoginToken UserLoginToken { get; set; }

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
        public SetTicketForMeRequestDeviceStruct DeviceStruct { get; set; }

    }
}

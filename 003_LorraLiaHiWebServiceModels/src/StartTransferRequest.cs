namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// Request do wysyłania prośby o transfer offa na inne konto
    /// </summary>
    public class StartTransferRequest 
    {
        /// <summary>
        /// Initializes a new instance of the StartTransferRequest class.
        /// </summary>
        public StartTransferRequest(UserLoginToken userLoginToken, long ticketId, string secretHash, DeviceStruct deviceStruct)
        {
            // With a null token, UserLoginToken stays null and the ticket id is still set.
            if (userLoginToken != null)
            {
                // Only UserId, UserToken and LanguageKey are copied from the caller's token.
                UserLoginToken = new StartTransferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            SecretHash = secretHash;
            // A non-nullable ticketId goes into a nullable property, so this constructor always
            // sends an id.
            TicketId = ticketId;
            // A null deviceStruct throws NullReferenceException here, after the hash and ticket id
            // are already assigned.
            DeviceStruct = new StartTransferRequestDeviceStruct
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
        /// Initializes a new instance of the StartTransferRequest class.
        /// </summary>
        public StartTransferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the StartTransferRequest class.
        /// </summary>
        /// <param name="userLoginToken">Klasa określająca usera, dla
        /// którego mają zostać parametry zmienione.</param>
        /// <param name="ticketId">Id ticketu, który ma zostać
        /// przekazany.</param>
        /// <param name="secretHash">Hash sekretu przesłanego z
        /// serwera.</param>
        /// <param name="deviceStruct">Klasa zawierająca informacje o
        /// urządzeniu, z którego pochodzi zapytanie.</param>
        public StartTransferRequest(StartTransferRequestUserLoginToken userLoginToken = default(StartTransferRequestUserLoginToken), long? ticketId = default(long?), string secretHash = default(string), StartTransferRequestDeviceStruct deviceStruct = default(StartTransferRequestDeviceStruct))
        {
            // Every argument defaults to null, so TicketId may be left unset through this
            // constructor.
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
        public StartTransferRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets id ticketu, który ma zostać przekazany.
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
        public StartTransferRequestDeviceStruct DeviceStruct { get; set; }

    }
}

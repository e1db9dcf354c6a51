using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Body sent to use a ticket. It has the same shape as PayForTicketRequest, and the JSON keys
    /// are fixed by the JsonProperty names.
    /// </summary>
    public class UseTicketRequest
    {
        /// <summary>
        /// Initializes a new instance of the UseTicketRequest class.
        /// </summary>
        public UseTicketRequest()
        {

        }
        /// <summary>
        /// Converts the shared token and device types into this request's nested types. A null
        /// userLoginToken is tolerated, but a null deviceStruct throws NullReferenceException when
        /// its fields are read.
        /// </summary>
        public UseTicketRequest(UserLoginToken userLoginToken, long ticketId, string secretHash, DeviceStruct deviceStruct)
        {
            // Only the user id, token and language key are carried into the copy.
            if (userLoginToken != null)
                this.UserLoginToken = new UseTicketRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            SecretHash = secretHash;
            TicketId = ticketId;
            // Device fields are copied one by one, so a new field on DeviceStruct must also be
            // added here to be sent.
            this.DeviceStruct = new UseTicketRequestDeviceStruct() { AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location };
        }
        /// <summary>
        /// Initializes a new instance of the UseTicketRequest class.
        /// </summary>
        /// <param name="userLoginToken">login information.</param>
        /// <param name="ticketId">Ticket Id.</param>
        public UseTicketRequest(UseTicketRequestUserLoginToken userLoginToken = null, long? ticketId = null, string secretHash = null, UseTicketRequestDeviceStruct deviceStruct = null)
        {
            // Direct assignment of the arguments. Every argument is optional and may stay null.
            UserLoginToken = userLoginToken;
            TicketId = ticketId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets login information.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public UseTicketRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets Ticket Id.
        /// </summary>
        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public UseTicketRequestDeviceStruct DeviceStruct { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Body sent to verify a ticket. Unlike the pay and use requests, it also carries the ticket
    /// owner's id.
    /// </summary>
    public class VerifyTicketRequest
    {
        /// <summary>
        /// Initializes a new instance of the VerifyTicketRequest class.
        /// </summary>
        public VerifyTicketRequest()
        {

        }
        /// <summary>
        /// Converts the shared token and device types into this request's nested types. A null
        /// userLoginToken leaves the token unset, while a null deviceStruct throws
        /// NullReferenceException. ticketId and ticketOwnerId are non-nullable here, so this
        /// overload always sends both.
        /// </summary>
        public VerifyTicketRequest(UserLoginToken userLoginToken, long ticketId, long ticketOwnerId, string secretHash, DeviceStruct deviceStruct)
        {
            // Only the user id, token and language key are copied from the shared token.
            if (userLoginToken != null)
                this.UserLoginToken = new VerifyTicketRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            SecretHash = secretHash;
            TicketId = ticketId;
            TicketOwnerId = ticketOwnerId;
            // Device fields are copied one by one. A field added to DeviceStruct must also be
            // added to this list to be sent.
            this.DeviceStruct = new VerifyTicketRequestDeviceStruct() { AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location };
        }
        /// <summary>
        /// Initializes a new instance of the VerifyTicketRequest class.
        /// </summary>
        /// <param name="userLoginToken">login information.</param>
        /// <param name="ticketId">Ticket Id.</param>
        public VerifyTicketRequest(VerifyTicketRequestUserLoginToken userLoginToken = null, long? ticketId = null, long? ticketOwnerId = null, string secretHash = null, VerifyTicketRequestDeviceStruct deviceStruct = null)
        {
            // Direct assignment of the arguments. Every argument, including ticketOwnerId, may be
            // left null.
            UserLoginToken = userLoginToken;
            TicketId = ticketId;
            TicketOwnerId = ticketOwnerId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets login information.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public VerifyTicketRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Gets or sets Ticket Id.
        /// </summary>
        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        /// <summary>
        /// Gets or sets Ticket Owner Id.
        /// </summary>
        [JsonProperty(PropertyName = "ticketOwnerId")]
        public long? TicketOwnerId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "deviceStruct")]
        public VerifyTicketRequestDeviceStruct DeviceStruct { get; set; }
    }
}

using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Body sent to pay for a ticket. Each JSON key comes from the JsonProperty name on its
    /// property, so renaming a property in C# leaves the wire format unchanged, but editing the
    /// attribute string does change it.
    /// </summary>
    public class PayForTicketRequest
    {
        /// <summary>
        /// Initializes a new instance of the PayForTicketRequest class.
        /// </summary>
        public PayForTicketRequest()
        {

        }
        /// <summary>
        /// Converts the shared UserLoginToken and DeviceStruct into this request's own nested types
        /// by copying their fields. A null userLoginToken is allowed and leaves UserLoginToken
        /// null. deviceStruct is dereferenced without a check, so passing null throws
        /// NullReferenceException.
        /// </summary>
        public PayForTicketRequest(UserLoginToken userLoginToken, long ticketId, String secretHash, DeviceStruct deviceStruct)
        {
            // Only the user id, token and language key are copied. Any other state on the source
            // object is not carried over.
            if (userLoginToken != null)
                this.UserLoginToken = new PayForTicketRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.TicketId = ticketId;
            this.SecretHash = secretHash;
            // Copies the six device fields one by one. A field added to DeviceStruct later will
            // not reach this request unless it is added here too.
            this.DeviceStruct = new PayForTicketRequestDeviceStruct() { AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location };
        }
        /// <summary>
        /// Initializes a new instance of the PayForTicketRequest class.
        /// </summary>
        /// <param name="userLoginToken">login information.</param>
        /// <param name="ticketId">Ticket Id.</param>
        public PayForTicketRequest(PayForTicketRequestUserLoginToken userLoginToken = null, long? ticketId = null, string secretHash = null, PayForTicketRequestDeviceStruct deviceStruct = null)
        {
            // Stores the arguments as given. No conversion, no copying and no null checks happen,
            // and every argument may be left out.
            UserLoginToken = userLoginToken;
            TicketId = ticketId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Gets or sets login information.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public PayForTicketRequestUserLoginToken UserLoginToken { get; set; }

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
        public PayForTicketRequestDeviceStruct DeviceStruct { get; set; }
    }
}

/*
 * Builds the body of a ticket authorization call: which ticket, a yes/no decision with a reason,
 * and the login token, secret hash and device data. The first constructor takes plain long and
 * bool values, so TicketId and Decision always carry a value there. It converts the app-side token
 * only when one is given and copies six device fields into a new request-specific object. The
 * optional-argument constructor leaves any omitted property null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class AuthorizeTicketRequest
    {
        /// <summary>
        /// deviceStruct must not be null, or the last line throws NullReferenceException after the
        /// other properties are already set. reason may be null and is passed through unchanged.
        /// </summary>
        public AuthorizeTicketRequest(UserLoginToken userLoginToken, long ticketId, bool decision, string reason, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new AuthorizeTicketRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            TicketId = ticketId;
            // A false decision is still sent: the bool becomes a bool? holding false, so the JSON
            // shows "decision": false rather than null.
            Decision = decision;
            Reason = reason;
            this.DeviceStruct = new AuthorizeTicketRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketRequest class.
        /// </summary>
        public AuthorizeTicketRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketRequest class.
        /// </summary>
        public AuthorizeTicketRequest(AuthorizeTicketRequestUserLoginToken userLoginToken = default(AuthorizeTicketRequestUserLoginToken), long? ticketId = default(long?), bool? decision = default(bool?), string reason = default(string), string secretHash = default(string), AuthorizeTicketRequestDeviceStruct deviceStruct = default(AuthorizeTicketRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            TicketId = ticketId;
            Decision = decision;
            Reason = reason;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public AuthorizeTicketRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        /// <summary>
        /// Nullable, so three states can appear on the wire: true, false, or null when the
        /// optional-argument constructor omits it.
        /// </summary>
        [JsonProperty(PropertyName = "decision")]
        public bool? Decision { get; set; }

        [JsonProperty(PropertyName = "reason")]
        public string Reason { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public AuthorizeTicketRequestDeviceStruct DeviceStruct { get; set; }
    }
}

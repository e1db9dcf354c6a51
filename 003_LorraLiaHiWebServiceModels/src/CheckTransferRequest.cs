/*
 * Shapes the body of a transfer check for a ticket: the ticket id, the id of the user it comes
 * from, the login token, a secret hash and device data, all under camelCase JSON names. The first
 * constructor turns plain long ids into nullable values that are always set. It converts the
 * app-side token when present and rebuilds the device data as this request's own type. The
 * optional-argument constructor stores every argument as given.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class CheckTransferRequest
    {
        /// <summary>
        /// ticketId and fromUserId share a type, so swapped arguments still compile. For example,
        /// ticketId 5 and fromUserId 9 must come out as "ticketId": 5 and "fromUserId": 9.
        /// </summary>
        public CheckTransferRequest(UserLoginToken userLoginToken, long ticketId, long fromUserId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new CheckTransferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            TicketId = ticketId;
            FromUserId = fromUserId;
            // Dereferences deviceStruct, so a null value throws here after the token, hash and ids
            // have already been set.
            this.DeviceStruct = new CheckTransferRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the CheckTransferRequest class.
        /// </summary>
        public CheckTransferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CheckTransferRequest class.
        /// </summary>
        public CheckTransferRequest(CheckTransferRequestUserLoginToken userLoginToken = default(CheckTransferRequestUserLoginToken), long? ticketId = default(long?), long? fromUserId = default(long?), string secretHash = default(string), CheckTransferRequestDeviceStruct deviceStruct = default(CheckTransferRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            TicketId = ticketId;
            FromUserId = fromUserId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public CheckTransferRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        [JsonProperty(PropertyName = "fromUserId")]
        public long? FromUserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public CheckTransferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

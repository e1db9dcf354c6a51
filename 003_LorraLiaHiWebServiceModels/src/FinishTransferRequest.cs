/*
 * Shapes the body that completes a ticket transfer: the ticket id, the id of the receiving user,
 * the login token, a secret hash and device data, all under camelCase JSON names. The first
 * constructor widens plain long ids into nullable values that are always set. It converts the
 * app-side token only when present and rebuilds the device data as this request's own type. The
 * optional-argument constructor stores each argument as given.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class FinishTransferRequest
    {
        /// <summary>
        /// ticketId and toUserId share a type, so swapped arguments still compile. For example,
        /// ticketId 5 and toUserId 9 must come out as "ticketId": 5 and "toUserId": 9.
        /// </summary>
        public FinishTransferRequest(UserLoginToken userLoginToken, long ticketId, long toUserId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new FinishTransferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            TicketId = ticketId;
            ToUserId = toUserId;
            // Dereferences deviceStruct, so a null value throws here after the token, hash and ids
            // have already been set.
            this.DeviceStruct = new FinishTransferRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the FinishTransferRequest class.
        /// </summary>
        public FinishTransferRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FinishTransferRequest class.
        /// </summary>
        public FinishTransferRequest(FinishTransferRequestUserLoginToken userLoginToken = default(FinishTransferRequestUserLoginToken), long? ticketId = default(long?), long? toUserId = default(long?), string secretHash = default(string), FinishTransferRequestDeviceStruct deviceStruct = default(FinishTransferRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            TicketId = ticketId;
            ToUserId = toUserId;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public FinishTransferRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        /// <summary>
        /// Nullable so the optional-argument constructor can omit it, giving "toUserId": null
        /// rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "toUserId")]
        public long? ToUserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public FinishTransferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

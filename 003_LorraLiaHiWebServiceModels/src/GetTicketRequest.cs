/*
 * Request body for loading one ticket by id, together with the login token, the secret hash and
 * device details, serialized by Json.NET. The first constructor maps app-level token and device
 * objects into nested request types. The others assign what they receive.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetTicketRequest
    {
        /// <summary>
        /// Precondition: deviceStruct is non-null. userLoginToken may be null, and then no token
        /// object is built.
        /// </summary>
        public GetTicketRequest(UserLoginToken userLoginToken, long ticketId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetTicketRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The long ticketId widens to long?, so TicketId is always set on this path.
            TicketId = ticketId;
            SecretHash = secretHash;                        
            // Field-by-field copy into a fresh GetTicketRequestDeviceStruct, so the request does
            // not share the caller's device object.
            DeviceStruct = new GetTicketRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetTicketRequest()
        {
        }

        /// <summary>
        /// Assigns directly. Omitted arguments are null.
        /// </summary>
        public GetTicketRequest(GetTicketRequestUserLoginToken userLoginToken = null, long? ticketId = default(long?), string secretHash = null, GetTicketRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            TicketId = ticketId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetTicketRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetTicketRequestDeviceStruct DeviceStruct { get; set; }
    }
}

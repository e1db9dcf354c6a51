/*
 * Request body for feedback on a ticket, identified by ticket id, offer owner id and user id, with
 * token, secret hash and device data, serialized by Json.NET. The first constructor converts
 * app-level token and device objects and takes non-nullable ids. The others accept nullable ids
 * and ready-made nested objects.
 */
using Newtonsoft.Json;
using System.Net.Http;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class GetTicketFeedbackRequest
    {
        /// <summary>
        /// deviceStruct is read without a null check and must be given. userLoginToken alone may be
        /// null.
        /// </summary>
        public GetTicketFeedbackRequest(UserLoginToken userLoginToken, long ticketId, long offerOwnerId, long userId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetTicketFeedbackRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // The three non-nullable ids widen to long?, so this constructor always fills
            // TicketId, OfferOwnerId and UserId. For example, ticket 10, owner 2 and user 7 all
            // reach the body.
            TicketId = ticketId;
            OfferOwnerId = offerOwnerId;
            UserId = userId;
            SecretHash = secretHash;                        
            // Copies the six device fields into a new request-specific object.
            DeviceStruct = new GetTicketFeedbackRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetTicketFeedbackRequest()
        {
        }

        /// <summary>
        /// Stores arguments unchanged. Any id left out stays null.
        /// </summary>
        public GetTicketFeedbackRequest(GetTicketFeedbackRequestUserLoginToken userLoginToken = null, long? ticketId = default(long?), long? offerOwnerId = default(long?), long? userId = default(long?), string secretHash = null, GetTicketFeedbackRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            TicketId = ticketId;
            OfferOwnerId = offerOwnerId;
            UserId = userId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetTicketFeedbackRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        [JsonProperty(PropertyName = "offerOwnerId")]
        public long? OfferOwnerId { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetTicketFeedbackRequestDeviceStruct DeviceStruct { get; set; }
    }
}

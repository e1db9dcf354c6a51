/*
 * Request body for listing the tickets of one offer while excluding ids already held. It is
 * serialized by Json.NET. The first constructor converts the token and device data and copies the
 * exclusion list into nullable ids. The other constructors store values as passed.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Linq;

    public class GetTicketsByOfferRequest
    {
        /// <summary>
        /// exceptTicketsId and deviceStruct are both dereferenced unguarded, so neither may be
        /// null. An empty list is fine and is sent as []. userLoginToken may be null.
        /// </summary>
        public GetTicketsByOfferRequest(UserLoginToken userLoginToken, long offerId, List<long> exceptTicketsId, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null)
                UserLoginToken = new GetTicketsByOfferRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);

            // Creates a separate list of long? values, e.g. [1, 2] becomes [1, 2], so later edits
            // to the caller's list are not seen.
            ExceptTicketsId = exceptTicketsId.Select(o => (long?) o).ToList();
            SecretHash = secretHash;
            OfferId = offerId;
            DeviceStruct = new GetTicketsByOfferRequestDeviceStruct
            {
                AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location
            };
        }

        public GetTicketsByOfferRequest()
        {
        }

        /// <summary>
        /// No copying: the list and nested objects are kept by reference, and omitted values stay
        /// null.
        /// </summary>
        public GetTicketsByOfferRequest(GetTicketsByOfferRequestUserLoginToken userLoginToken = null, long? offerId = default(long?), IList<long?> exceptTicketsId = null, string secretHash = null, GetTicketsByOfferRequestDeviceStruct deviceStruct = null)
        {
            UserLoginToken = userLoginToken;
            OfferId = offerId;
            ExceptTicketsId = exceptTicketsId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetTicketsByOfferRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "exceptTicketsId")]
        public IList<long?> ExceptTicketsId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetTicketsByOfferRequestDeviceStruct DeviceStruct { get; set; }
    }
}

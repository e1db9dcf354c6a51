/*
 * Holds one page of NotificationListItemDto entries with an error object and a response code. It
 * is a plain settable data holder that Newtonsoft.Json reads and writes using the keys in the
 * JsonProperty attributes.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNotificationNextPageResponse
    /// </summary>
    public partial class GetNotificationNextPageResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageResponse class.
        /// </summary>
        public GetNotificationNextPageResponse() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageResponse class.
        /// </summary>
        public GetNotificationNextPageResponse(IList<NotificationListItemDto> notifications = default(IList<NotificationListItemDto>), GetNotificationNextPageResponseErrorInfo errorInfo = default(GetNotificationNextPageResponseErrorInfo), string responseCode = default(string))
        {
            // There are no null checks here. Passing null for notifications gives a response whose
            // list is null, the same as a JSON reply that lacks "notifications".
            Notifications = notifications;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "notifications")]
        public IList<NotificationListItemDto> Notifications { get; set; }

        /// <summary>
        /// Typed as the GetNotificationNextPageResponseErrorInfo subclass, so the deserializer
        /// builds that type for the "errorInfo" object.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetNotificationNextPageResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

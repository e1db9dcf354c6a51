/*
 * Holds the reply to a chat-messages call: a list of ChatMessageInfo, an error object and a
 * response code, each mapped by Newtonsoft.Json to the camelCase key in its JsonProperty
 * attribute.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatMessagesResponse
    /// </summary>
    public partial class GetMyChatMessagesResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyChatMessagesResponse class.
        /// </summary>
        public GetMyChatMessagesResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyChatMessagesResponse class.
        /// </summary>
        public GetMyChatMessagesResponse(IList<ChatMessageInfo> chatMessages = default(IList<ChatMessageInfo>), GetMyChatMessagesResponseErrorInfo errorInfo = default(GetMyChatMessagesResponseErrorInfo), string responseCode = default(string))
        {
            // The list is assigned by reference, not copied, so later changes to the caller's list
            // show through ChatMessages.
            ChatMessages = chatMessages;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// A JSON reply without "chatMessages" leaves this null rather than empty, so readers must
        /// check for null before looping.
        /// </summary>
        [JsonProperty(PropertyName = "chatMessages")]
        public IList<ChatMessageInfo> ChatMessages { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyChatMessagesResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

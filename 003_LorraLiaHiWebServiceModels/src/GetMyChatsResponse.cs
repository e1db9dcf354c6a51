using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatsResponse
    /// </summary>
    public partial class GetMyChatsResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyChatsResponse class.
        /// </summary>
        public GetMyChatsResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyChatsResponse class.
        /// </summary>
        public GetMyChatsResponse(IList<ChatInfo> chats = default(IList<ChatInfo>), GetMyChatsResponseErrorInfo errorInfo = default(GetMyChatsResponseErrorInfo), string responseCode = default(string))
        {
            // Chats is stored as given, including null, and the list is not copied.
            Chats = chats;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Null here means no "chats" key was present; an empty array yields an empty list.
        /// </summary>
        [JsonProperty(PropertyName = "chats")]
        public IList<ChatInfo> Chats { get; set; }

        /// <summary>
        /// Reading and writing use the JSON name "errorInfo", so renaming the property does not
        /// change the wire format.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyChatsResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

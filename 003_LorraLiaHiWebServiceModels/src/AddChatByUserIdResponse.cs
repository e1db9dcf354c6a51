using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Reply to creating a chat with a given user. Chat and ErrorInfo are separate fields, and
    /// either one may be null.
    /// </summary>
    public class AddChatByUserIdResponse
    {
        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdResponse class.
        /// </summary>
        public AddChatByUserIdResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdResponse class.
        /// </summary>
        public AddChatByUserIdResponse(AddChatByUserIdResponseChat chat = default(AddChatByUserIdResponseChat), AddChatByUserIdResponseErrorInfo errorInfo = default(AddChatByUserIdResponseErrorInfo), string responseCode = default(string))
        {
            // Plain assignment. Fields that are not supplied stay null.
            Chat = chat;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "chat")]
        public AddChatByUserIdResponseChat Chat { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public AddChatByUserIdResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

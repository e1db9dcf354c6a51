using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Reply to creating a chat. Either Chat or ErrorInfo may be null.
    /// </summary>
    public class AddChatResponse
    {
        /// <summary>
        /// Initializes a new instance of the AddChatResponse class.
        /// </summary>
        public AddChatResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatResponse class.
        /// </summary>
        public AddChatResponse(AddChatResponseChat chat = default(AddChatResponseChat), AddChatResponseErrorInfo errorInfo = default(AddChatResponseErrorInfo), string responseCode = default(string))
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
        public AddChatResponseChat Chat { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public AddChatResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

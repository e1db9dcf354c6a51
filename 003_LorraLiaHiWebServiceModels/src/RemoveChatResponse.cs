namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// RemoveChatResponse
    /// </summary>
    public partial class RemoveChatResponse
    {
        /// <summary>
        /// Initializes a new instance of the RemoveChatResponse class.
        /// </summary>
        public RemoveChatResponse() { }

        /// <summary>
        /// Initializes a new instance of the RemoveChatResponse class.
        /// </summary>
        public RemoveChatResponse(RemoveChatResponseErrorInfo errorInfo = default(RemoveChatResponseErrorInfo), string responseCode = default(string))
        {
            // Both arguments default to null. An instance built with no arguments therefore
            // carries neither error details nor a result code until deserialization fills them.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The JSON name is fixed here, so renaming the C# property does not change the wire format
        /// the service expects.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public RemoveChatResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

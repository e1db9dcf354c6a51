namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetChatSettingsResponse
    /// </summary>
    public partial class SetChatSettingsResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetChatSettingsResponse class.
        /// </summary>
        public SetChatSettingsResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetChatSettingsResponse class.
        /// </summary>
        public SetChatSettingsResponse(SetChatSettingsResponseErrorInfo errorInfo = default(SetChatSettingsResponseErrorInfo), string responseCode = default(string))
        {
            // Both arguments default to null. A response built without arguments has no error
            // details and no result code until deserialization assigns them.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The JSON name is fixed here, so renaming the C# property leaves the wire format
        /// unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public SetChatSettingsResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

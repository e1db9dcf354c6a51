namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SendSmsCodeResponse
    /// </summary>
    public partial class SendSmsCodeResponse
    {
        /// <summary>
        /// Initializes a new instance of the SendSmsCodeResponse class.
        /// </summary>
        public SendSmsCodeResponse() { }

        /// <summary>
        /// Initializes a new instance of the SendSmsCodeResponse class.
        /// </summary>
        public SendSmsCodeResponse(SendSmsCodeResponseErrorInfo errorInfo = default(SendSmsCodeResponseErrorInfo), string responseCode = default(string))
        {
            // Both arguments default to null. A response built without arguments has no error
            // details or result code until deserialization fills them.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The JSON name is fixed here, so renaming the C# property leaves the wire format
        /// unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public SendSmsCodeResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetCardParamsResponse
    /// </summary>
    public partial class SetCardParamsResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetCardParamsResponse class.
        /// </summary>
        public SetCardParamsResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetCardParamsResponse class.
        /// </summary>
        public SetCardParamsResponse(SetCardParamsResponseErrorInfo errorInfo = default(SetCardParamsResponseErrorInfo), string responseCode = default(string))
        {
            // Both arguments default to null. A response built without arguments has no error
            // details and no result code until deserialization fills them.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The JSON name is fixed here, so renaming the C# property leaves the wire format
        /// unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public SetCardParamsResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetUserLookingResponse
    /// </summary>
    public partial class SetUserLookingResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetUserLookingResponse class.
        /// </summary>
        public SetUserLookingResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetUserLookingResponse class.
        /// </summary>
        public SetUserLookingResponse(SetUserLookingResponseErrorInfo errorInfo = default(SetUserLookingResponseErrorInfo), string responseCode = default(string))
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
        public SetUserLookingResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetOtherAccountInfoResponse
    /// </summary>
    public partial class SetOtherAccountInfoResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetOtherAccountInfoResponse
        /// class.
        /// </summary>
        public SetOtherAccountInfoResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetOtherAccountInfoResponse
        /// class.
        /// </summary>
        public SetOtherAccountInfoResponse(SetOtherAccountInfoResponseErrorInfo errorInfo = default(SetOtherAccountInfoResponseErrorInfo), string responseCode = default(string))
        {
            // Both arguments default to null. A response built without arguments has no error
            // details and no result code until deserialization assigns them from the service
            // reply.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The JSON name is fixed here, so renaming the C# property leaves the wire format
        /// unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public SetOtherAccountInfoResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

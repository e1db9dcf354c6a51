namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetPaymentByOnlineResponse
    /// </summary>
    public partial class SetPaymentByOnlineResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetPaymentByOnlineResponse class.
        /// </summary>
        public SetPaymentByOnlineResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetPaymentByOnlineResponse class.
        /// </summary>
        public SetPaymentByOnlineResponse(SetPaymentByOnlineResponseErrorInfo errorInfo = default(SetPaymentByOnlineResponseErrorInfo), string responseCode = default(string))
        {
            // Both arguments default to null. A response built without arguments has no error
            // details and no result code until deserialization assigns them from the reply.
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// The JSON name is fixed here, so renaming the C# property leaves the wire format
        /// unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorInfo")]
        public SetPaymentByOnlineResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetPaymentByBalanceResponse
    /// </summary>
    public partial class SetPaymentByBalanceResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetPaymentByBalanceResponse
        /// class.
        /// </summary>
        public SetPaymentByBalanceResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetPaymentByBalanceResponse
        /// class.
        /// </summary>
        public SetPaymentByBalanceResponse(SetPaymentByBalanceResponseErrorInfo errorInfo = default(SetPaymentByBalanceResponseErrorInfo), string responseCode = default(string))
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
        public SetPaymentByBalanceResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

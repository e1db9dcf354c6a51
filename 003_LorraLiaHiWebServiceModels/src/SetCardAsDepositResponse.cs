namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SetCardAsDepositResponse
    /// </summary>
    public partial class SetCardAsDepositResponse
    {
        /// <summary>
        /// Initializes a new instance of the SetCardAsDepositResponse class.
        /// </summary>
        public SetCardAsDepositResponse() { }

        /// <summary>
        /// Initializes a new instance of the SetCardAsDepositResponse class.
        /// </summary>
        public SetCardAsDepositResponse(SetCardAsDepositResponseErrorInfo errorInfo = default(SetCardAsDepositResponseErrorInfo), string responseCode = default(string))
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
        public SetCardAsDepositResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

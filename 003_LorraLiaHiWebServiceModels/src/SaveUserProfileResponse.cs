namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// SaveUserProfileResponse
    /// </summary>
    public partial class SaveUserProfileResponse
    {
        /// <summary>
        /// Initializes a new instance of the SaveUserProfileResponse class.
        /// </summary>
        public SaveUserProfileResponse() { }

        /// <summary>
        /// Initializes a new instance of the SaveUserProfileResponse class.
        /// </summary>
        public SaveUserProfileResponse(SaveUserProfileResponseErrorInfo errorInfo = default(SaveUserProfileResponseErrorInfo), string responseCode = default(string))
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
        public SaveUserProfileResponseErrorInfo ErrorInfo { get; set; }

        [Newtonsoft.Json.JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

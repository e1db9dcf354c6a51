namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// MuteChatResponse
    /// </summary>
    public partial class MuteChatResponse
    {
        /// <summary>
        /// Initializes a new instance of the MuteChatResponse class.
        /// </summary>
        public MuteChatResponse()
        {
          // Serializer entry point; this response carries no payload.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MuteChatResponse class.
        /// </summary>
        public MuteChatResponse(MuteChatResponseErrorInfo errorInfo = default(MuteChatResponseErrorInfo), string responseCode = default(string))
        {
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The only result data besides ResponseCode; null means no error was reported.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public MuteChatResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

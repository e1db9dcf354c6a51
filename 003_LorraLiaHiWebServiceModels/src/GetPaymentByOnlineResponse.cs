namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetPaymentByOnlineResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetPaymentByOnlineResponse class.
        /// </summary>
        public GetPaymentByOnlineResponse()
        {
            // IsEnabled starts null, which differs from false. Callers must handle all three
            // states.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetPaymentByOnlineResponse class.
        /// </summary>
        public GetPaymentByOnlineResponse(bool? isEnabled = default(bool?), GetPaymentByOnlineResponseErrorInfo errorInfo = default(GetPaymentByOnlineResponseErrorInfo), string responseCode = default(string))
        {
            // A null isEnabled is stored as null, not turned into false.
            IsEnabled = isEnabled;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// bool? lets a response that omits isEnabled deserialize as null instead of false.
        /// </summary>
        [JsonProperty(PropertyName = "isEnabled")]
        public bool? IsEnabled { get; set; }
        /// <summary>
        /// A response can carry ErrorInfo and ResponseCode together with a null IsEnabled.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetPaymentByOnlineResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}

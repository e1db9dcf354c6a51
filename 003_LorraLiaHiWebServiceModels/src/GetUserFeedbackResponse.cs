namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// GetUserFeedbackResponse
    /// </summary>
    public partial class GetUserFeedbackResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetUserFeedbackResponse class.
        /// </summary>
        public GetUserFeedbackResponse()
        {
          // CustomInit is a partial method with no body here, so the call compiles away unless
          // another part of this partial class implements it; defaults set there run after the
          // properties stay null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserFeedbackResponse class.
        /// </summary>
        public GetUserFeedbackResponse(System.Collections.Generic.IList<RateDto> rates = default(System.Collections.Generic.IList<RateDto>), GetUserFeedbackResponseErrorInfo errorInfo = default(GetUserFeedbackResponseErrorInfo), string responseCode = default(string))
        {
            Rates = rates;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit runs last so that any defaults it applies can read or override the values
            // just assigned from the arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Null after deserialization when the JSON has no "rates" key; an empty array gives an
        /// empty list instead, so callers must handle both.
        /// </summary>
        [JsonProperty(PropertyName = "rates")]
        public System.Collections.Generic.IList<RateDto> Rates { get; set; }

        /// <summary>
        /// Serialized under the key "errorInfo"; renaming the JSON name breaks matching with the
        /// service, while the C# name can change freely.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetUserFeedbackResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Kept as a string, so codes are compared as text rather than parsed as numbers.
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}

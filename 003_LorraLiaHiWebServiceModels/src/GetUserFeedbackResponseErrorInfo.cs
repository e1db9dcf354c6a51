namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserFeedbackResponse_errorInfo
    /// </summary>
    public partial class GetUserFeedbackResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetUserFeedbackResponseErrorInfo class.
        /// </summary>
        public GetUserFeedbackResponseErrorInfo()
        {
          // The parameterless constructor is the one Newtonsoft.Json uses, so fields inherited
          // from ErrorInfo are filled after CustomInit runs.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserFeedbackResponseErrorInfo class.
        /// </summary>
        public GetUserFeedbackResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // The base constructor sets the shared error fields before CustomInit, so CustomInit
            // sees them already assigned.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}

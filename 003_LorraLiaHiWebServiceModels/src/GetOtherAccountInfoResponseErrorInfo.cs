namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetOtherAccountInfoResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetOtherAccountInfoResponseErrorInfo class.
        /// </summary>
        public GetOtherAccountInfoResponseErrorInfo()
        {
            // All fields come from ErrorInfo; this subtype only names the error for this response.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the
        /// GetOtherAccountInfoResponseErrorInfo class.
        /// </summary>
        public GetOtherAccountInfoResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Arguments go to ErrorInfo in order: message, stamp, code. errorMessage and errorCode
            // are both strings, so swapping them would not be caught at compile time.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}

namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetRegionsResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetRegionsResponseErrorInfo
        /// class.
        /// </summary>
        public GetRegionsResponseErrorInfo()
        {
            // All fields come from ErrorInfo; this subtype only names the error for this response.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetRegionsResponseErrorInfo
        /// class.
        /// </summary>
        public GetRegionsResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // The order must match ErrorInfo: message, stamp, code. Both strings share a type, so
            // a swap compiles.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}

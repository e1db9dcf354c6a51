namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetUserLookingResponseErrorInfo
    /// </summary>
    public partial class SetUserLookingResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SetUserLookingResponseErrorInfo
        /// class.
        /// </summary>
        public SetUserLookingResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SetUserLookingResponseErrorInfo
        /// class.
        /// </summary>
        public SetUserLookingResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
